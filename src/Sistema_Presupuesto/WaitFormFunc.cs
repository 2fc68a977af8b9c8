/*
 * Shows and closes a frmEspera wait form. Show stores the message settings, creates the form (with
 * or without a parent), shows it modelessly and repaints it at once. Close passes it to
 * CloseWaitForm and clears the references, so a later Show starts fresh.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace Sistema_Presupuesto
{
    class WaitFormFunc
    {
      
        private bool conMens;
        private String mensaje;
        private frmEspera wait;
        private Thread loadThread;

        public void Show(bool conMens = false, String mensaje = "")
        {
            this.conMens = conMens;
            this.mensaje = mensaje;
            wait = new frmEspera(conMens, mensaje);
            wait.Show();
            // Refresh forces an immediate repaint rather than waiting for the message loop to
            // handle the paint.
            wait.Refresh();
        }

        public void Show(Form parent, bool conMens = false, String mensaje = "")
        {
            this.conMens = conMens;
            this.mensaje = mensaje;
            wait = new frmEspera(parent, conMens, mensaje);
            wait.Show();
            wait.Refresh();
        }

        public void Close()
        {
            // Calling Close when no form is shown, or calling it twice, does nothing because of
            // this check.
            if (wait != null)
            {
                wait.CloseWaitForm();
                wait = null;
                loadThread = null;
            }
        }

        private void LoadingProcess()
        {
            wait = new frmEspera(conMens, mensaje);
            // ShowDialog blocks the calling thread until the form closes.
            wait.ShowDialog();
        }

        private void LoadingProcess(object parent)
        {
            Form parentForm = parent as Form;

            wait = new frmEspera(parentForm, conMens, mensaje);
            wait.ShowDialog();
        }
    }
}
