/*
 * Three-button dialog that reports the choice only through DialogResult, which the caller reads
 * after ShowDialog returns.
 */
using System;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    // Elige el formato de impresión: OK = documento con plantilla, No = reporte, Cancel = no imprimir.
    public partial class frmBotImp : Form
    {
        public frmBotImp()
        {
            InitializeComponent();
        }

        private void btnPlantilla_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnReporte_Click(object sender, EventArgs e)
        {
            // No means the report format here, not a refusal.
            DialogResult = DialogResult.No;
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
