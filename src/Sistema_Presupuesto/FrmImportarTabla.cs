/*
 * Reads a list of product codes and quantities from an .xlsx workbook or a delimited text file
 * into a two-column string table for the caller. Browsing picks and parses the file and shows the
 * rows. The import button closes the form with estatus true only when at least one row was read,
 * and the caller then reads dtProductos.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using OfficeOpenXml;

namespace Sistema_Presupuesto
{
    // Importa de un archivo de Excel (.xlsx) o de texto (.csv, .txt) la lista de productos: código y cantidad.
    public partial class FrmImportarTabla : Form
    {
        /// <summary>
        /// Holds the rows from the last file read and is null after a read error; each row keeps
        /// the quantity as its original text.
        /// </summary>
        public DataTable dtProductos;
        public bool estatus;

        public FrmImportarTabla()
        {
            InitializeComponent();
        }

        private static DataTable tablaNueva()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Codigo", typeof(string));
            dt.Columns.Add("Cantidad", typeof(string));
            return dt;
        }

        private DataTable leerExcel(string ruta)
        {
            DataTable dt = tablaNueva();
            using (ExcelPackage paquete = new ExcelPackage(new FileInfo(ruta)))
            {
                if (paquete.Workbook.Worksheets.Count == 0)
                    return dt;
                // Only worksheet 1 is read, columns 1 and 2, across the sheet's used range; an
                // empty sheet has no Dimension and yields no rows.
                ExcelWorksheet hoja = paquete.Workbook.Worksheets[1];
                if (hoja.Dimension == null)
                    return dt;
                for (int fila = hoja.Dimension.Start.Row; fila <= hoja.Dimension.End.Row; fila++)
                    agregar(dt, Convert.ToString(hoja.Cells[fila, 1].Value), Convert.ToString(hoja.Cells[fila, 2].Value));
            }
            return dt;
        }

        private DataTable leerTexto(string ruta)
        {
            DataTable dt = tablaNueva();
            foreach (string linea in File.ReadAllLines(ruta))
            {
                // The delimiter is chosen for each line: tab if present, else semicolon, else
                // comma. So "A-10;1,5" splits into "A-10" and "1,5" and keeps the decimal comma.
                string[] partes = linea.Split(linea.Contains("\t") ? '\t' : linea.Contains(";") ? ';' : ',');
                if (partes.Length >= 2)
                    agregar(dt, partes[0], partes[1]);
            }
            return dt;
        }

        // Sólo filas con código y cantidad numérica (así se saltan los encabezados).
        private static void agregar(DataTable dt, string codigo, string cantidad)
        {
            // Surrounding blanks and double quotes are removed. The quantity must parse in the
            // current culture, so header lines such as "Codigo,Cantidad" are skipped, and repeated
            // codes stay as separate rows.
            codigo = (codigo ?? "").Trim().Trim('"');
            cantidad = (cantidad ?? "").Trim().Trim('"');
            double num;
            if (codigo.Length > 0 && double.TryParse(cantidad, out num))
                dt.Rows.Add(codigo, cantidad);
        }

        private void btnExaminar_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialogo = new OpenFileDialog();
            dialogo.Filter = "Excel (*.xlsx)|*.xlsx|Texto (*.csv;*.txt)|*.csv;*.txt";
            if (dialogo.ShowDialog() != DialogResult.OK)
                return;
            txtRuta.Text = dialogo.FileName;
            try
            {
                // Any extension other than .xlsx is parsed as text.
                string ext = Path.GetExtension(dialogo.FileName).ToLowerInvariant();
                dtProductos = ext == ".xlsx" ? leerExcel(dialogo.FileName) : leerTexto(dialogo.FileName);
                dgvProductos.DataSource = dtProductos;
                lblRegistros.Text = dtProductos.Rows.Count + " productos";
                tsbImportar.Enabled = dtProductos.Rows.Count > 0;
            }
            catch (Exception ex)
            {
                dtProductos = null;
                dgvProductos.DataSource = null;
                tsbImportar.Enabled = false;
                MessageBox.Show("No se pudo leer el archivo: " + ex.Message, "Importar", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void tsbImportar_Click(object sender, EventArgs e)
        {
            if (dtProductos == null || dtProductos.Rows.Count == 0)
            {
                MessageBox.Show("El archivo no contiene productos (código y cantidad).", "Importar", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            estatus = true;
            Close();
        }

        private void tsbCerrar_Click(object sender, EventArgs e)
        {
            estatus = false;
            Close();
        }
    }
}
