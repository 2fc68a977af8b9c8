/*
 * Shows a spent-budget report, with header lines built from an array of values and a grid of
 * movements, plus print preview and printing. The caller fills datosPresupuestoEjercido and
 * dtMovtosPE before showing the form. The same header lines feed the text box and the first
 * printed page. filaImpresion carries the next row to print from one page to the next.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    // Reporte del presupuesto ejercido: encabezado y movimientos, con vista previa e impresión.
    public partial class FrmReportViewer : Form
    {
        // 0 id, 1 fecha, 2 prioridad, 3 folio, 4 solicitante, 5 departamento, 6 código de proyecto, 7 proyecto,
        // 8 clasificación 1, 9 clasificación 2, 10 observaciones, 11 usuario, 12 empresa, 13 logo, 14 importe total,
        // 15 nombre de la clasificación 1, 16 nombre de la clasificación 2
        public string[] datosPresupuestoEjercido;
        public DataTable dtMovtosPE;
        /// <summary>
        /// Index of the next movement row to print; it is reset at the start of each print job.
        /// </summary>
        private int filaImpresion;

        public FrmReportViewer()
        {
            InitializeComponent();
        }

        private string dato(int i)
        {
            // A missing, null or out-of-range entry reads as empty text, so a short or absent
            // array still builds a header.
            return datosPresupuestoEjercido != null && i < datosPresupuestoEjercido.Length && datosPresupuestoEjercido[i] != null ? datosPresupuestoEjercido[i] : "";
        }

        private string[] encabezado()
        {
            return new string[] {
                dato(12),
                dato(3) + " " + dato(0) + "    Fecha: " + dato(1) + "    Prioridad: " + dato(2),
                "Solicitante: " + dato(4) + "    Departamento: " + dato(5),
                "Proyecto: " + dato(6) + " " + dato(7),
                dato(15) + ": " + dato(8) + "    " + dato(16) + ": " + dato(9),
                "Observaciones: " + dato(10),
                "Importe total: " + dato(14)
            };
        }

        private void FrmReportViewer_Load(object sender, EventArgs e)
        {
            txtEncabezado.Lines = encabezado();
            dgvMovimientos.DataSource = dtMovtosPE ?? new DataTable();
        }

        private void pdReporte_BeginPrint(object sender, PrintEventArgs e)
        {
            // Without this reset, printing after a preview would skip every row the preview had
            // already reached.
            filaImpresion = 0;
        }

        private void pdReporte_PrintPage(object sender, PrintPageEventArgs e)
        {
            Font fuente = new Font("Microsoft Sans Serif", 9F);
            Font negrita = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold);
            float x = e.MarginBounds.Left, y = e.MarginBounds.Top, alto = fuente.GetHeight(e.Graphics) + 2;
            // The header is drawn only on the page where printing starts from the first row.
            if (filaImpresion == 0)
            {
                foreach (string linea in encabezado())
                {
                    e.Graphics.DrawString(linea, negrita, Brushes.Black, x, y);
                    y += alto;
                }
                y += alto;
            }
            DataTable dt = dtMovtosPE ?? new DataTable();
            // At least one column is assumed so an empty table doesn't divide by zero. Columns
            // share the width equally, e.g. 650 units over 5 columns gives 130 each.
            int columnas = Math.Max(1, dt.Columns.Count);
            float ancho = e.MarginBounds.Width / (float)columnas;
            for (int c = 0; c < dt.Columns.Count; c++)
                e.Graphics.DrawString(dt.Columns[c].ColumnName, negrita, Brushes.Black, new RectangleF(x + c * ancho, y, ancho, alto));
            y += alto;
            while (filaImpresion < dt.Rows.Count)
            {
                // When the next row wouldn't fit, the page ends and filaImpresion keeps its place,
                // so the next page resumes from that row with the column titles drawn again.
                if (y + alto > e.MarginBounds.Bottom)
                {
                    e.HasMorePages = true;
                    return;
                }
                for (int c = 0; c < dt.Columns.Count; c++)
                    e.Graphics.DrawString(Convert.ToString(dt.Rows[filaImpresion][c]), fuente, Brushes.Black, new RectangleF(x + c * ancho, y, ancho, alto));
                y += alto;
                filaImpresion++;
            }
            e.HasMorePages = false;
        }

        private void tsbVistaPrevia_Click(object sender, EventArgs e)
        {
            PrintPreviewDialog vista = new PrintPreviewDialog();
            vista.Document = pdReporte;
            vista.ShowDialog();
        }

        private void tsbImprimir_Click(object sender, EventArgs e)
        {
            PrintDialog dialogo = new PrintDialog();
            dialogo.Document = pdReporte;
            // Printing runs only if the user confirms the dialog, and it uses the printer settings
            // chosen there.
            if (dialogo.ShowDialog() == DialogResult.OK)
                pdReporte.Print();
        }

        private void tsbCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
