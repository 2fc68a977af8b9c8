using System;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    public partial class frmAcerdaDe : Form
    {
        public frmAcerdaDe()
        {
            InitializeComponent();
            lblVersion.Text = "Versión " + versionSistema;
        }

        // Versión del sistema: la del ensamblado del programa.
        public string versionSistema
        {
            get { return typeof(frmAcerdaDe).Assembly.GetName().Version.ToString(); }
        }

        public string getVersion()
        {
            return versionSistema;
        }

        // < 0 si la versión de la base de datos es anterior a la del sistema (o no se reconoce), > 0 si es posterior.
        private int compararVersion(string versionBD)
        {
            string v = (versionBD ?? "").Trim();
            if (v.Length == 0)
                return -1;
            Version vBD, vSis;
            if (Version.TryParse(v, out vBD) && Version.TryParse(versionSistema, out vSis))
            {
                vBD = new Version(vBD.Major, vBD.Minor, Math.Max(vBD.Build, 0), Math.Max(vBD.Revision, 0));
                vSis = new Version(vSis.Major, vSis.Minor, Math.Max(vSis.Build, 0), Math.Max(vSis.Revision, 0));
                return vBD.CompareTo(vSis);
            }
            return v.Equals(versionSistema) ? 0 : -1;
        }

        // true si la base de datos tiene una versión anterior a la del sistema (hay que completarla).
        public bool validarVersion(string versionBD)
        {
            return compararVersion(versionBD) < 0;
        }

        // true (con mensaje) si la base de datos es de una versión posterior a la del sistema.
        public bool validarVersionConMensaje(string versionBD)
        {
            if (compararVersion(versionBD) > 0)
            {
                MessageBox.Show("La base de datos corresponde a la versión " + versionBD.Trim() + " y el sistema es la versión " + versionSistema +
                    ". Actualice el sistema para poder ingresar.", "Versión del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return true;
            }
            return false;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
