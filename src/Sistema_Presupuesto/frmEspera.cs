/*
 * A wait dialog that can show a custom message and, when given a parent form, centres itself over
 * that parent on load. CloseWaitForm ends it with an OK result.
 */
using System;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    public partial class frmEspera : Form
    {
        private Form padre;

        public frmEspera(bool conMens, string msg)
        {
            InitializeComponent();
            // The label keeps its designer text when the flag is off or the message is empty.
            if (conMens && !string.IsNullOrEmpty(msg))
                lblMensaje.Text = msg;
        }

        public frmEspera(Form padre, bool conMens, string msg) : this(conMens, msg)
        {
            this.padre = padre;
        }

        private void frmEspera_Load(object sender, EventArgs e)
        {
            if (padre != null)
            {
                StartPosition = FormStartPosition.Manual;
                // The dialog is centred over the parent with integer division: a 400-wide parent
                // at Left 100 and a 200-wide dialog give 100 + (400 - 200) / 2 = 200.
                Left = padre.Left + (padre.Width - Width) / 2;
                Top = padre.Top + (padre.Height - Height) / 2;
            }
        }

        public void CloseWaitForm()
        {
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
