/*
 * Radio-button dialog that returns its result in the public fields opcion and respuesta, which the
 * caller reads after it closes.
 */
using System;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    // Opciones para la cotización de una orden de compra eliminada:
    // 1 reactivar la solicitud, 2 reactivar la cotización, 3 eliminar la solicitud.
    public partial class frmBotOpcs : Form
    {
        public int opcion;
        public bool respuesta;

        public frmBotOpcs(string titulo)
        {
            InitializeComponent();
            Text = titulo;
            lblTitulo.Text = titulo;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            // Checks the buttons in order; 0 means none is checked, and the dialog stays open.
            opcion = rbReactivarSolicitud.Checked ? 1 : rbReactivarCotizacion.Checked ? 2 : rbEliminarSolicitud.Checked ? 3 : 0;
            if (opcion == 0)
            {
                MessageBox.Show("Seleccione una opción.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            respuesta = true;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // Cancel resets both fields, so callers can test respuesta or opcion rather than
            // DialogResult.
            opcion = 0;
            respuesta = false;
            Close();
        }
    }
}
