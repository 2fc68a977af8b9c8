/*
 * Edits a supplier's quotation detail on a copy of the caller's table, so closing without saving
 * leaves the caller's table untouched. Only the selection column and Comentarios can be edited.
 * Saving writes the copy back, cell by cell, into the same contenedor instance and sets modifico.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    public partial class frmEdicionCotizacion : Form
    {
        private string codigoProveedor;
        private string nombreProveedor;
        private string empresa;

        public DataTable contenedor;
        public bool modifico;
        private DataTable copia;

        // contenedor: detalle de la solicitud para el proveedor (Selección, ID, iIDMovimientoParcial, Cantidad, Descripcion, Comentarios, Precio, Importe, iColor)
        public frmEdicionCotizacion(string codigoProveedor, string nombreProveedor, DataTable contenedor, string empresa)
        {
            InitializeComponent();
            this.codigoProveedor = codigoProveedor;
            this.nombreProveedor = nombreProveedor;
            this.contenedor = contenedor;
            this.empresa = empresa;
        }

        private void frmEdicionCotizacion_Load(object sender, EventArgs e)
        {
            modifico = false;
            lblProveedor.Text = "Proveedor: " + codigoProveedor + " - " + nombreProveedor;
            // A null container becomes an empty table, and tsbTodos then returns early.
            copia = contenedor != null ? contenedor.Copy() : new DataTable();
            dgvDetalle.DataSource = copia;
            foreach (DataGridViewColumn c in dgvDetalle.Columns)
            {
                // Column 0 holds the selection flag, so it stays editable together with
                // Comentarios.
                c.ReadOnly = !(c.Index == 0 || c.Name == "Comentarios");
                if (c.Name == "ID" || c.Name == "iIDMovimientoParcial" || c.Name == "iColor")
                    c.Visible = false;
            }
            if (dgvDetalle.Columns.Contains("Precio"))
                dgvDetalle.Columns["Precio"].HeaderText = "Otros proveedores";
            if (dgvDetalle.Columns.Contains("Descripcion"))
                dgvDetalle.Columns["Descripcion"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        private void tsbTodos_Click(object sender, EventArgs e)
        {
            if (copia.Columns.Count == 0)
                return;
            // Toggles the selection: if any row is unchecked or not yet a bool, all rows are
            // checked; only when every row is checked are they all cleared.
            bool marcar = false;
            foreach (DataRow r in copia.Rows)
                if (!(r[0] is bool) || !(bool)r[0]) { marcar = true; break; }
            foreach (DataRow r in copia.Rows)
                r[0] = marcar;
        }

        private void tsbGuardar_Click(object sender, EventArgs e)
        {
            // Commits the cell being edited so that its value reaches copia before the copy back.
            dgvDetalle.EndEdit();
            if (contenedor != null)
            {
                // Rows and columns are matched by position, up to the shorter of the two tables,
                // so the caller sees the changes without rebinding.
                for (int i = 0; i < copia.Rows.Count && i < contenedor.Rows.Count; i++)
                    for (int c = 0; c < copia.Columns.Count; c++)
                        contenedor.Rows[i][c] = copia.Rows[i][c];
            }
            modifico = true;
            Close();
        }

        private void tsbCerrar_Click(object sender, EventArgs e)
        {
            modifico = false;
            Close();
        }
    }
}
