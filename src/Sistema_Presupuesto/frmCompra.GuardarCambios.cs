/*
 * Saves edits made on up to five purchase tabs back to the accounting database, then takes the
 * form out of edit mode. The menu handler commits pending grid edits, reruns the totals
 * calculation and opens one connection. For each tab whose flag is false, it passes that tab's
 * grid, currency radio button, exchange-rate box and amount box to the per-tab saver. The saver
 * writes one update per detail row and then one update of the purchase header, all keyed by
 * idCompra.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    public partial class frmCompra : Form
    {
        private void tsmiAceptarCambio_Click(object sender, EventArgs e)
        {
            // EndEdit commits any cell still being edited, so its value is in the grid before
            // totals are recalculated and rows are read.
            dgvDetalle1.EndEdit();
            dgvDetalle2.EndEdit();
            dgvDetalle3.EndEdit();
            dgvDetalle4.EndEdit();
            dgvDetalle5.EndEdit();
            // Totals are recalculated before saving so that the amount boxes read by the saver
            // match the committed cells.
            btnCalcula.PerformClick();

            SqlConnection cnx = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

            // Only tabs whose flag is false are written.
            if (!tab1)
            {
                doGuardarCambiosPestana(dgvDetalle1, rbtnPesos1, txtTC1, txtImporte1, CadenasCifradas.Obtener(231742), cnx);
            }
            if (!tab2)
            {
                doGuardarCambiosPestana(dgvDetalle2, rbtnPesos2, txtTC2, txtImporte2, CadenasCifradas.Obtener(231742), cnx);
            }
            if (!tab3)
            {
                doGuardarCambiosPestana(dgvDetalle3, rbtnPesos3, txtTC3, txtImporte3, CadenasCifradas.Obtener(231742), cnx);
            }
            if (!tab4)
            {
                doGuardarCambiosPestana(dgvDetalle4, rbtnPesos4, txtTC4, txtImporte4, CadenasCifradas.Obtener(231742), cnx);
            }
            if (!tab5)
            {
                // The fifth tab passes a different header filter prefix from the first four, and
                // the saver appends idCompra to it.
                doGuardarCambiosPestana(dgvDetalle5, rbtnPesos5, txtTC5, txtImporte5, CadenasCifradas.Obtener(247292), cnx);
            }

            MessageBox.Show(CadenasCifradas.Obtener(463716), CadenasCifradas.Obtener(125466), MessageBoxButtons.OK, MessageBoxIcon.Information);

            // The authorize, reject and account-assignment items are re-enabled only when they are
            // already visible.
            if (tsmiAutorizar.Visible)
            {
                tsmiAutorizar.Enabled = true;
                tsmiRechazar.Enabled = true;
            }
            if (tsmiAsignarCuenta.Visible)
            {
                tsmiAsignarCuenta.Enabled = true;
            }

            lblModoEdicion1.Text = "";
            lblModoEdicion2.Text = "";
            lblModoEdicion3.Text = "";
            lblModoEdicion4.Text = "";
            lblModoEdicion5.Text = "";
            tsmiAceptarCambio.Visible = false;
            // The one connection serves every update above and is closed only here, after the
            // message box has been dismissed.
            objFuncionesConexionSQL.doCerrarConexionSQL(cnx);
        }

        /// <summary>
        /// Each update is sent as soon as its row is read, so an exception partway leaves the
        /// earlier rows already written and the header not updated.
        /// </summary>
        private void doGuardarCambiosPestana(DataGridView dgvDetalle, RadioButton rbtnPesos, TextBox txtTC, TextBox txtImporte, string filtroCompra, SqlConnection cnx)
        {
            string tablaDetalle = CadenasCifradas.Obtener(6360);
            string tablaCompra = CadenasCifradas.Obtener(5780);
            string separador = CadenasCifradas.Obtener(176216);
            bool enPesos = rbtnPesos.Checked;
            string dato;
            string filtro;

            for (int i = 0; i < dgvDetalle.Rows.Count; i++)
            {
                DataGridViewRow fila = dgvDetalle.Rows[i];
                // Cells are read by fixed column index, and a null Value or non-numeric text
                // throws here.
                string clave = fila.Cells[3].Value.ToString();
                decimal cantidad = Convert.ToDecimal(fila.Cells[6].Value.ToString());
                decimal precio = Convert.ToDecimal(fila.Cells[8].Value.ToString());
                decimal precioPesos = 0;
                // The converted price is computed only when the tab is not in pesos; in pesos, 0
                // is written. For example, a price of 10 at a rate of 20.5 gives 205.
                if (!enPesos)
                {
                    precioPesos = precio * Convert.ToDecimal(txtTC.Text);
                }
                decimal columna9 = Convert.ToDecimal(fila.Cells[9].Value.ToString());
                decimal columna10 = Convert.ToDecimal(fila.Cells[10].Value.ToString());
                decimal columna11 = Convert.ToDecimal(fila.Cells[11].Value.ToString());
                decimal columna12 = Convert.ToDecimal(fila.Cells[12].Value.ToString());
                decimal columna13 = Convert.ToDecimal(fila.Cells[13].Value.ToString());
                decimal columna14 = Convert.ToDecimal(fila.Cells[14].Value.ToString());
                decimal columna15 = Convert.ToDecimal(fila.Cells[15].Value.ToString());
                decimal columna16 = Convert.ToDecimal(fila.Cells[16].Value.ToString());

                // Columns 10 and 9 are appended in that order, not in column order.
                dato = CadenasCifradas.Obtener(462942) + cantidad.ToString() +
                    CadenasCifradas.Obtener(462972) + precio.ToString() +
                    CadenasCifradas.Obtener(463012) + columna10.ToString() +
                    CadenasCifradas.Obtener(463044) + columna9.ToString() +
                    CadenasCifradas.Obtener(463076) + columna11.ToString() +
                    CadenasCifradas.Obtener(463110) + columna12.ToString() +
                    CadenasCifradas.Obtener(463152) + columna13.ToString() +
                    CadenasCifradas.Obtener(463184) + columna14.ToString() +
                    CadenasCifradas.Obtener(463226) + columna15.ToString() +
                    CadenasCifradas.Obtener(463256) + columna16.ToString() +
                    CadenasCifradas.Obtener(463296) + precioPesos.ToString();
                // Single quotes in the key are doubled so the key stays inside its quoted SQL
                // literal.
                filtro = CadenasCifradas.Obtener(463352) + clave.Replace("'", "''") + CadenasCifradas.Obtener(463406) + idCompra;
                objFunciones.setUpdateQuery(tablaDetalle, dato, filtro, cnx);
            }

            // The separator is stripped so that the amount text parses as a plain number.
            string importe = txtImporte.Text.Replace(separador, "");
            if (enPesos)
            {
                decimal importeNumerico;
                // If TryParse fails, the amount is 0, so an unparsable amount writes 0 to both
                // header fields instead of throwing.
                decimal.TryParse(importe, out importeNumerico);
                dato = CadenasCifradas.Obtener(463456) + importeNumerico.ToString() +
                    CadenasCifradas.Obtener(463484) + importeNumerico.ToString();
            }
            else
            {
                string tipoCambio = txtTC.Text.Replace(separador, "");
                // Unlike the pesos branch, Convert.ToDecimal throws on bad text here. The third
                // value is amount times rate, for example 100 × 18.5 = 1850.
                dato = CadenasCifradas.Obtener(463584) + importe +
                    CadenasCifradas.Obtener(463652) + tipoCambio +
                    CadenasCifradas.Obtener(463684) + (Convert.ToDecimal(importe) * Convert.ToDecimal(tipoCambio)).ToString();
            }
            filtro = filtroCompra + idCompra;
            objFunciones.setUpdateQuery(tablaCompra, dato, filtro, cnx);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only on an explicit Dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
