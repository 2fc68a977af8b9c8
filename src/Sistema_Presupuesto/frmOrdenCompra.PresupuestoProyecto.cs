/*
 * Checks the purchase-order detail grid against the project budget rows held in dtTempMovPres,
 * adds the order's quantities and amounts to MOV_PresupuestoProyecto, and reads the user's
 * quotation permission and the order's notifications from the accounting database of empresa.
 * Dollar orders are converted with the rate in txtTC when rbtnDolares is checked, and tipoProy
 * selects which budget columns apply. When a limit is exceeded, validarPendienteDGV calls
 * mensajePresProy, which can open the quotation form. Whether that excess blocks the caller
 * depends on the noIgnorarPresProy field.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace Sistema_Presupuesto
{
    public partial class frmOrdenCompra : Form
    {
        /// <summary>
        /// Returns true unless a budget row is exceeded while noIgnorarPresProy is set. Only the
        /// first exceeded row is reported, because the loop stops there. Rows are checked only when
        /// tipoProy is 1, so any other type always returns true.
        /// </summary>
        private bool validarPendienteDGV()
        {
            bool respuesta = true;

            // Multiplier that turns dollar totals into local currency. It stays 1 for
            // local-currency orders, and a zero or negative rate also falls back to 1, so the
            // comparison never multiplies by zero. For example, a rate of 7.8 turns a 100-dollar
            // line into 780. double.Parse throws if txtTC is not numeric.
            double montoPend = 1;
            if (rbtnDolares.Checked)
            {
                montoPend = double.Parse(txtTC.Text);
                if (montoPend <= 0)
                {
                    montoPend = 1;
                }
            }

            if (dtTempMovPres != null && dtTempMovPres.Rows.Count > 0)
            {
                foreach (DataRow unaFila in dtTempMovPres.Rows)
                {
                    if (tipoProy == 1)
                    {
                        // Column 0 and column 1 of the budget row select the matching grid lines,
                        // and column 2 is the quantity limit. If the quantity exceeds it, the
                        // message asks about printing (true).
                        if (calcularProductosDGVX(true, dgvDetalleOC, unaFila[0].ToString(), unaFila[1].ToString()) > double.Parse(unaFila[2].ToString()))
                        {
                            mensajePresProy(true);
                            respuesta = !noIgnorarPresProy;
                            break;
                        }

                        // The grid amount, converted by the rate, is compared with column 3, the
                        // amount limit. If it exceeds the limit, the message asks about quoting
                        // (false).
                        if ((montoPend * calcularProductosDGVX(false, dgvDetalleOC, unaFila[0].ToString(), unaFila[1].ToString())) > double.Parse(unaFila[3].ToString()))
                        {
                            mensajePresProy(false);
                            respuesta = !noIgnorarPresProy;
                            break;
                        }
                    }
                }
            }

            return respuesta;
        }

        /// <summary>
        /// Posts every detail line to the budget table in one connection, which is closed after the
        /// loop. Each line adds its own increment, so running this twice for the same order counts
        /// the order twice.
        /// </summary>
        private void modificarPresProy()
        {
            SqlConnection conCont = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            double montoCant = 0, montoPend = 0;

            foreach (DataGridViewRow unaFila in dgvDetalleOC.Rows)
            {
                // Line amount is cell 4 (quantity) times cell 6. For example, 3 × 50 gives 150,
                // and with a rate of 7.8 it becomes 1170.
                montoCant = double.Parse(unaFila.Cells[4].Value.ToString()) * double.Parse(unaFila.Cells[6].Value.ToString());

                if (rbtnDolares.Checked)
                {
                    montoPend = double.Parse(txtTC.Text);
                    if (montoPend > 0)
                    {
                        montoCant *= montoPend;
                    }
                }

                if (tipoProy == 1)
                {
                    // Type 1 matches each line to its own budget row through cells 30 and 29 and
                    // increases both quantity and amount used.
                    objFunciones.setUpdateQuery("EDIT_PresupuestoProyecto", "UPDATE MOV_PresupuestoProyecto SET MPP_CANTIDAD_UTILIZADA = MPP_CANTIDAD_UTILIZADA + " + unaFila.Cells[4].Value.ToString() + ", MPP_MONTO_UTILIZADO = MPP_MONTO_UTILIZADO + " + montoCant.ToString() + ", MPP_MONTO_PENDIENTE = (MPP_MONTO_UTILIZADO - CLAS_MONTO_EJECUTADO)", " WHERE PP_ID = " + idProyA + " AND CLAPRO_ID = " + unaFila.Cells[30].Value.ToString() + " AND CLAS_ID = " + unaFila.Cells[29].Value.ToString(), conCont);
                }
                else if (tipoProy == 2)
                {
                    // Type 2 only increases the amount, and every line goes to the single
                    // classification in idClasSelec, not to per-line cells.
                    objFunciones.setUpdateQuery("EDIT_PresupuestoProyecto", "UPDATE MOV_PresupuestoProyecto SET CLAPRO_MONTO_UTILIZADO = CLAPRO_MONTO_UTILIZADO + " + montoCant.ToString() + ", CLAPRO_MONTO_PENDIENTE = (CLAPRO_MONTO_UTILIZADO - CLAPRO_MONTO_EJECUTADO)", " WHERE PP_ID = " + idProyA + " AND CLAS_ID = " + idClasSelec.ToString(), conCont);
                }
            }

            objFuncionesConexionSQL.doCerrarConexionSQL(conCont);
        }

        /// <summary>
        /// The text depends on tipoMensaje: true asks about printing, false asks about quoting.
        /// positivo replaces both with an invitation to quote. Answering Yes opens frmCompCot
        /// modally, but only for tipoProy 1. For other types a connection is still opened and then
        /// closed without showing anything.
        /// </summary>
        private void mensajePresProy(bool tipoMensaje, bool positivo = false)
        {
            string msgBox = "";

            if (!positivo)
            {
                msgBox = "Este Registro está generando " + "un descuadre de monto en las\ndiferentes clasificaciones. Cuando termine de revisar" + "\nlos falta puede mandar a imprimir";

                if (!tipoMensaje) {
                    msgBox = "Este Registro está generando " + "un descuadre de monto en las\ndiferentes clasificaciones. Cuando termine de revisar" + "\nlos falta puede mandar a COTIZAR";
                }
            }
            else
            {
                msgBox = "Revisando que todo quede bien\nle invitamos a cotizar";
            }

            DialogResult resMsgBox = MessageBox.Show(msgBox + "\n\n¿Desea cotizar?", "Sistema Presupuestario", MessageBoxButtons.YesNo);
            if (resMsgBox == DialogResult.Yes)
            {
                SqlConnection conCont = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                if (tipoProy == 1)
                {
                    frmCompCot cotizar = new frmCompCot(idProyA, conCont, 2);
                    cotizar.ShowDialog();
                }
                // Runs after ShowDialog returns, so the quotation form can use conCont for as long
                // as it stays open.
                objFuncionesConexionSQL.doCerrarConexionSQL(conCont);
            }
        }

        #region SELECT
        //METODOS SELECT
        private void SELECT_PermisosUsuarioCotizar(string bdEmpresa)
        {
            // These locals hide the form's fields of the same names, so this method works with its
            // own instances.
            clsFunciones objFunciones = new clsFunciones();
            clsFuncionesConexionSQL objFuncionesConexionSQL = new clsFuncionesConexionSQL();

            DataTable dtBusquedaGrid = new DataTable();
            StringBuilder query = new StringBuilder();

            SqlConnection conexionLocal = new SqlConnection();

            try
            {
                query.Clear();
                if (bdEmpresa.Trim().Length > 0)
                {
                    conexionLocal = objFuncionesConexionSQL.doConexionSQLContabilidad(bdEmpresa);

                    if (conexionLocal != null && conexionLocal.State == ConnectionState.Open)
                    {
                        // Five positional arguments: three empty strings, the operation name the
                        // procedure dispatches on, and the user id.
                        query.AppendLine("EXEC SELECT_PermisosUsuario");
                        query.AppendLine("'" + "'");
                        query.AppendLine(", '" + "'");
                        query.AppendLine(", ''");
                        query.AppendLine(", '" + "SIS_USUARIO_PERMISOS_SUB_MODULOS_SELECT_X_USR" + "'");
                        query.AppendLine(string.Format(", '" + "{0}" + "'", idUsuario));
                        dtBusquedaGrid = objFunciones.getSelectQueryBusquedaGrid(query.ToString(), conexionLocal);
                        if (dtBusquedaGrid != null && dtBusquedaGrid.Rows.Count > 0)
                        {
                            // The first cell holds a pipe-separated flag list, and the sixth entry
                            // (index 5) is the quotation flag. If there are fewer entries, or the
                            // entry is not an integer, an exception is thrown and shown by the
                            // catch below.
                            string[] misPermisos = dtBusquedaGrid.Rows[0][0].ToString().Split('|');
                            string verCotiz = misPermisos[5];

                            // Any nonzero integer shows the button and 0 hides it. If the query
                            // returns no rows, the visibility is left as it was.
                            if (Convert.ToBoolean(Convert.ToInt32(verCotiz)))
                            {
                                tsbCotizar.Visible = true;
                            }
                            else
                            {
                                tsbCotizar.Visible = false;
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("La Conexión se encuentra cerrada.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show("No se ha seleccionado una base de datos de contabilidad.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ha ocurrido el siguiente error: " + ex.Message, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void SELECT_Notificaciones()
        {
            StringBuilder query = new StringBuilder();
            ClsMetodos objMetodos = new ClsMetodos();
            SqlConnection conexionLocal = new SqlConnection();

            DataTable dtTemporal = new DataTable();

            try
            {
                if (this.empresa.Trim().Length > 0)
                {
                    conexionLocal = this.objFuncionesConexionSQL.doConexionSQLContabilidad(this.empresa);
                    if (conexionLocal != null && conexionLocal.State == System.Data.ConnectionState.Open)
                    {
                        // Ten empty positional arguments come before the order id, which is the
                        // eleventh and the only filter supplied.
                        query.AppendLine("EXEC SELECT_Notificaciones");
                        query.AppendLine("'" + "'");
                        query.AppendLine(", '" + "" + "'");
                        query.AppendLine(",'" + "" + "'");
                        query.AppendLine(",'" + "" + "'");
                        query.AppendLine(",'" + "" + "'");
                        query.AppendLine(",'" + "" + "'");
                        query.AppendLine(",'" + "" + "'");
                        query.AppendLine(",'" + "" + "'");
                        query.AppendLine(",'" + "" + "'");
                        query.AppendLine(",'" + "" + "'");
                        query.AppendLine(string.Format(",'" + "{0}" + "'", this.idOrdenCompra));

                        dtTemporal = this.objFunciones.getSelectQueryBusquedaGrid(query.ToString(), conexionLocal);
                        if (dtTemporal != null && dtTemporal.Rows.Count > 0)
                        {
                            // The grid is bound only when rows come back. An empty result keeps
                            // whatever the grid showed before.
                            this.dgvNotificacionOC.DataSource = dtTemporal;
                        }

                        this.objFuncionesConexionSQL.doCerrarConexionSQL(conexionLocal);
                    }
                    else
                    {
                        MessageBox.Show("La Conexión se encuentra cerrada.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show("No se ha seleccionado una base de datos de contabilidad.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ha ocurrido el siguiente error: " + ex.Message, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only non-null when the designer created container-owned components, so
            // the check avoids a null dereference for forms without them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
