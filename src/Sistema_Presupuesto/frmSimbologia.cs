/*
 * Shows a window built in the designer and closes it when the toolbar close button is clicked.
 */
using System;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    public partial class frmSimbologia : Form
    {
        public frmSimbologia()
        {
            InitializeComponent();
        }

        private void tsbCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
