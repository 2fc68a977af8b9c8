/*
 * Read-only view of two tables the caller passes in, the purchase order and its authorizations,
 * each bound to its own grid.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    // Muestra quién elaboró y quién autorizó la orden de compra.
    public partial class frmAutorizo : Form
    {
        private DataTable dtOrdenCompra;
        private DataTable dtAutorizaciones;

        public frmAutorizo(DataTable dtOrdenCompra, DataTable dtAutorizaciones)
        {
            InitializeComponent();
            this.dtOrdenCompra = dtOrdenCompra;
            this.dtAutorizaciones = dtAutorizaciones;
        }

        private void frmAutorizo_Load(object sender, EventArgs e)
        {
            // A null table is replaced by an empty one so the grid still binds.
            dgvOrdenCompra.DataSource = dtOrdenCompra ?? new DataTable();
            dgvAutorizaciones.DataSource = dtAutorizaciones ?? new DataTable();
            // With no authorization rows the label explains why that grid is empty.
            if (dtAutorizaciones == null || dtAutorizaciones.Rows.Count == 0)
                lblAutorizaciones.Text = "Autorizaciones: la orden de compra no tiene autorizaciones.";
            // Runs after binding so the generated columns exist; every column fills the grid
            // width.
            foreach (DataGridView dgv in new DataGridView[] { dgvOrdenCompra, dgvAutorizaciones })
                foreach (DataGridViewColumn c in dgv.Columns)
                    c.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
