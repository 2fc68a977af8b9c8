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
            loadThread = new Thread(new ThreadStart(LoadingProcess));
            loadThread.Start();
        }

        public void Show(Form parent, bool conMens = false, String mensaje = "")
        {
            this.conMens = conMens;
            this.mensaje = mensaje;
            loadThread = new Thread(new ParameterizedThreadStart(LoadingProcess));
            loadThread.Start(parent);
        }

        public void Close()
        {
            if (wait != null)
            {
                frmEspera w = wait;
                if (w.IsHandleCreated)
                    w.BeginInvoke(new ThreadStart(w.CloseWaitForm));
                else
                    w.Load += (s, e) => w.BeginInvoke(new ThreadStart(w.CloseWaitForm));
                wait = null;
                loadThread = null;
            }
        }

        private void LoadingProcess()
        {
            wait = new frmEspera(conMens, mensaje);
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
