/*
 * Shows a caller-supplied DataTable in a lookup grid and lets the user pick one row. The caller
 * calls setActualziarGrid with the table and a label; that label text also sets the mode, choosing
 * which columns are searched and whether a double-click picks a row. Typing in the search box
 * narrows the visible rows. A double-click stores the row's first-column value and closes the
 * form, and getIdBusqueda returns that value afterwards.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    public partial class frmResultadoConsulta : Form
    {
        /// <summary>
        /// Stays 0 unless a double-click picks a row, so a caller reading it after the Cerrar
        /// button is pressed gets 0.
        /// </summary>
        int idBusqueda; 
        public frmResultadoConsulta()
        {
            InitializeComponent();
            configVentana();
        }

        private void frmResultadoConsulta_Load(object sender, EventArgs e)
        {
            txtBuscar.Select();
        }

        public void configVentana()
        {
            
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            this.Location = Screen.PrimaryScreen.WorkingArea.Location;
            FormBorderStyle = FormBorderStyle.FixedSingle;
        }

        public void setActualziarGrid(DataTable recibeDT, string recibeEtiqueta)  
        {
            ltablaBusqueda.Text = recibeEtiqueta;
            dgridConsulta.DataSource = recibeDT;

            // Column 0 is only hidden here; the double-click handler still reads the id from it.
            if (recibeEtiqueta == "Productos")
            {
                dgridConsulta.Columns[0].Visible = false;
            }
            if (recibeEtiqueta == "Almacenes")
            {
                dgridConsulta.Columns[0].Visible = false;
            }

            dgridConsulta.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            // A table with fewer than three columns stops here with only column 0 autosized,
            // because the lines below index columns 1 and 2.
            if (dgridConsulta.Columns.Count < 3)
                return;
            dgridConsulta.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            dgridConsulta.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            dgridConsulta.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Example: widths 150 and 200 sum to 350, which is under the grid's 455 width, so
            // column 2 fills the leftover space.
            int sumaTamano = dgridConsulta.Columns[1].Width + dgridConsulta.Columns[2].Width;
            if (sumaTamano < 455)
            {
                dgridConsulta.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }

        }

        private void dgridConsulta_DoubleClick(object sender, EventArgs e)
        {
            // In "Productos" mode a double-click does nothing, so idBusqueda stays unset.
            if (ltablaBusqueda.Text != "Productos" && dgridConsulta.CurrentRow != null)
            {
                int columnaID = Convert.ToInt32(dgridConsulta.CurrentRow.Cells[0].Value.ToString());
                idBusqueda = columnaID;
                Close();
            }
        }

        public int getIdBusqueda() 
        {
            return idBusqueda;
        }

        private void txtBuscar_TextChanged(object sender, EventArgs e)
        {

            DataTable dt = (DataTable)dgridConsulta.DataSource;
            // Escapes the text for a RowFilter LIKE pattern. Doubled quotes keep the string
            // literal closed, and [, % and * are bracketed so they match literally; for example,
            // "50%" becomes "50[%]".
            string texto = txtBuscar.Text.Trim().Replace("'", "''").Replace("[", "[[]").Replace("%", "[%]").Replace("*", "[*]");

            // Searches the last column and columns 1 to 3, each converted to string so numbers
            // match by substring; these tables need at least four columns.
            if (ltablaBusqueda.Text == "Presupuestos")
                dt.DefaultView.RowFilter = string.Format("CONVERT([{0}],System.String)LIKE'%{1}%'", dt.Columns[dt.Columns.Count - 1], texto) + " OR " + string.Format("CONVERT([{0}],System.String)LIKE'%{1}%'", dt.Columns[1], texto) + " OR " + string.Format("CONVERT([{0}],System.String)LIKE'%{1}%'", dt.Columns[2], texto) + " OR " + string.Format("CONVERT([{0}],System.String)LIKE'%{1}%'", dt.Columns[3], texto);
            else if (ltablaBusqueda.Text == "Productos")
                dt.DefaultView.RowFilter = string.Format("CONVERT([{0}],System.String)LIKE'%{1}%'", dt.Columns[dt.Columns.Count - 1], texto) + " OR " + string.Format("CONVERT([{0}],System.String)LIKE'%{1}%'", dt.Columns[1], texto) + " OR " + string.Format("CONVERT([{0}],System.String)LIKE'%{1}%'", dt.Columns[2], texto) + " OR " + string.Format("CONVERT([{0}],System.String)LIKE'%{1}%'", dt.Columns[3], texto);
            else
                dt.DefaultView.RowFilter = string.Format("CONVERT([{0}],System.String)LIKE'%{1}%'", dt.Columns[dt.Columns.Count - 1], texto) + " OR " + string.Format("CONVERT([{0}],System.String)LIKE'%{1}%'", dt.Columns[Math.Min(1, dt.Columns.Count - 1)], texto);
        }

        private void txtBuscar_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is Enter.
            if (e.KeyChar == (char)13)
                dgridConsulta.Focus();
        }

        private void tsbcerrarBusqueda_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
