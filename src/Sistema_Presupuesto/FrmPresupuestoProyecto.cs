/*
 * Edits the budget lines of one project: product, quantity and unit cost. The caller sets the
 * public fields before showing the form. Load fills the labels and loads the project's lines into
 * a typed table bound to the grid, and the total is recomputed after each cell edit. Saving
 * replaces all of the project's stored lines with the grid's current rows.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    // Presupuesto de un proyecto: productos, cantidades y costos (PreProyectosConceptos).
    public partial class FrmPresupuestoProyecto : Form
    {
        clsFuncionesConexionSQL objConexion = new clsFuncionesConexionSQL();
        clsFunciones objFunciones = new clsFunciones();

        /// <summary>
        /// Set by the caller; it picks the lines that are read, deleted and written.
        /// </summary>
        public int IDProyecto;
        public string codigoProyecto = "";
        public string nombreProyecto = "";
        public string fechaAlta = "";
        public string fechaBaja = "";
        public string estatus = "";
        public string empresa = "";
        private DataTable dtConceptos;

        public FrmPresupuestoProyecto()
        {
            InitializeComponent();
        }

        private void FrmPresupuestoProyecto_Load(object sender, EventArgs e)
        {
            lblProyecto.Text = "Proyecto: " + codigoProyecto + " - " + nombreProyecto;
            lblFechas.Text = "Alta: " + fechaAlta + "    Baja: " + fechaBaja + "    Estatus: " + estatus;
            cargar();
        }

        private void cargar()
        {
            // Typed columns let the grid reject non-numeric input through DataError and let the
            // total cast values straight to decimal.
            dtConceptos = new DataTable();
            dtConceptos.Columns.Add("producto", typeof(string));
            dtConceptos.Columns.Add("cantidad", typeof(decimal));
            dtConceptos.Columns.Add("costo", typeof(decimal));
            SqlConnection conn = objConexion.doConexionSQLContabilidad(empresa);
            // With no connection the grid still opens, showing an empty table.
            if (conn != null)
            {
                try
                {
                    DataTable dt = objFunciones.getSelectQueryBusquedaGrid("PreProyectosConceptos", "producto, cantidad, costo", "proyecto = " + IDProyecto + " ORDER BY producto", conn);
                    if (dt != null)
                        foreach (DataRow r in dt.Rows)
                            dtConceptos.Rows.Add(r[0].ToString().Trim(), Convert.ToDecimal(r[1] == DBNull.Value ? 0 : r[1]), Convert.ToDecimal(r[2] == DBNull.Value ? 0 : r[2]));
                }
                finally
                {
                    objConexion.doCerrarConexionSQL(conn);
                }
            }
            dgvConceptos.DataSource = dtConceptos;
            dgvConceptos.Columns["producto"].HeaderText = "Producto";
            dgvConceptos.Columns["cantidad"].HeaderText = "Cantidad";
            dgvConceptos.Columns["costo"].HeaderText = "Costo";
            dgvConceptos.Columns["producto"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            calcularTotal();
        }

        private void calcularTotal()
        {
            decimal total = 0;
            // Deleted rows and rows with a blank quantity or cost are left out. For example, 3 ×
            // 12.50 plus 2 × 4 gives 45.50, shown with two decimals in the current culture's
            // format.
            foreach (DataRow r in dtConceptos.Rows)
                if (r.RowState != DataRowState.Deleted && r["cantidad"] != DBNull.Value && r["costo"] != DBNull.Value)
                    total += (decimal)r["cantidad"] * (decimal)r["costo"];
            lblTotal.Text = "Total: " + total.ToString("N2");
        }

        private void dgvConceptos_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            calcularTotal();
        }

        private void dgvConceptos_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBox.Show("Capture un valor numérico.", "Presupuesto del proyecto", MessageBoxButtons.OK, MessageBoxIcon.Information);
            e.Cancel = true;
        }

        private void tsbGuardar_Click(object sender, EventArgs e)
        {
            dgvConceptos.EndEdit();
            foreach (DataRow r in dtConceptos.Rows)
            {
                // Deleted rows must be skipped because reading their fields throws.
                if (r.RowState == DataRowState.Deleted) continue;
                // All rows are checked first, so nothing is deleted from the database when one
                // line is incomplete or negative.
                if (r["producto"].ToString().Trim().Length == 0 || r["cantidad"] == DBNull.Value || r["costo"] == DBNull.Value || (decimal)r["cantidad"] < 0 || (decimal)r["costo"] < 0)
                {
                    MessageBox.Show("Cada concepto necesita producto, cantidad y costo válidos.", "Presupuesto del proyecto", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            SqlConnection conn = objConexion.doConexionSQLContabilidad(empresa);
            if (conn == null)
                return;
            try
            {
                // Saving is a full replace: every stored line of the project is deleted and the
                // grid's remaining rows are inserted again, with invariant-culture numbers so the
                // SQL uses '.' decimals.
                objFunciones.setDeleteQuery("PreProyectosConceptos", "proyecto = " + IDProyecto, conn);
                foreach (DataRow r in dtConceptos.Rows)
                {
                    if (r.RowState == DataRowState.Deleted) continue;
                    objFunciones.setInsertQuery("PreProyectosConceptos", "proyecto, producto, cantidad, costo",
                        IDProyecto + ", '" + r["producto"].ToString().Trim().Replace("'", "''") + "', "
                        + ((decimal)r["cantidad"]).ToString(CultureInfo.InvariantCulture) + ", " + ((decimal)r["costo"]).ToString(CultureInfo.InvariantCulture), conn);
                }
                // Accepting the changes drops the deleted rows and marks the rest unchanged,
                // matching what was just stored.
                dtConceptos.AcceptChanges();
                MessageBox.Show("Se guardó el presupuesto del proyecto.", "Presupuesto del proyecto", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("No se pudo guardar el presupuesto: " + ex.Message, "Presupuesto del proyecto", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                objConexion.doCerrarConexionSQL(conn);
            }
        }

        private void tsbCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
