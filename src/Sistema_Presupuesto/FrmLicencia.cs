using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    public partial class FrmLicencia : Form
    {
        clsFuncionesConexionSQL objConexion = new clsFuncionesConexionSQL();
        clsFunciones objFunciones = new clsFunciones();

        private bool existeTabla;
        private bool existeTablaLic;
        private bool desdeMenu;

        public FrmLicencia(bool existeTabla, bool existeTablaLic, bool desdeMenu)
        {
            InitializeComponent();
            this.existeTabla = existeTabla;
            this.existeTablaLic = existeTablaLic;
            this.desdeMenu = desdeMenu;
        }

        // Sin licencia válida registrada la ventana regresa No.
        private void FrmLicencia_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK)
                DialogResult = DialogResult.No;
        }

        private void FrmLicencia_Load(object sender, EventArgs e)
        {
            if (desdeMenu)
            {
                try
                {
                    string vence = new ClsMetodos().SELECTFechaVenceLicencia();
                    lblEstado.Text = vence.Trim().Length > 0 ? "Licencia actual vigente hasta: " + vence.Trim() : "No hay licencia registrada.";
                }
                catch (Exception)
                {
                    lblEstado.Text = "No hay licencia registrada.";
                }
            }
        }

        // Revisa la licencia como ClsMetodos.SELECTLicencia: 8 partes, sistema PRESUPUESTOS, RFC de la empresa y vigencia.
        private bool validarLicencia(string licencia, string rfcEmpresa, out string mensaje)
        {
            string desencriptada;
            try
            {
                desencriptada = ClsStringCipher.Decrypt(licencia, "LICENSE_KEY_PLACEHOLDER");
            }
            catch (Exception)
            {
                mensaje = "El número de licencia no es válido.";
                return false;
            }
            string[] partes = (desencriptada ?? "").Split('|');
            if (!partes.Length.Equals(8))
            {
                mensaje = "El número de licencia no es válido.";
                return false;
            }
            if (!partes[1].Trim().Equals("PRESUPUESTOS"))
            {
                mensaje = "La licencia no corresponde a este sistema.";
                return false;
            }
            if (!rfcEmpresa.Trim().Equals(partes[0].Trim()))
            {
                mensaje = "La licencia no corresponde al RFC de la empresa.";
                return false;
            }
            string vigencia = partes[6].Trim();
            string shortDatePattern = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
            DateTime fechaVigencia;
            try
            {
                if (shortDatePattern != "dd/MM/aa" && shortDatePattern != "dd/MM/yyyy")
                {
                    vigencia = vigencia.Replace('/', '-');
                    string[] fecha = vigencia.Split('-');
                    vigencia = fecha[1] + "/" + fecha[0] + "/" + fecha[2];
                }
                fechaVigencia = Convert.ToDateTime(vigencia);
            }
            catch (Exception)
            {
                mensaje = "La fecha de vigencia de la licencia no es válida.";
                return false;
            }
            if (fechaVigencia < DateTime.Now.Date)
            {
                mensaje = "La licencia caducó el " + partes[6].Trim() + ".";
                return false;
            }
            mensaje = "Licencia válida hasta el " + partes[6].Trim() + ".";
            return true;
        }

        private bool esLicenciaPresupuesto(string licencia, string rfcEmpresa)
        {
            try
            {
                string[] partes = ClsStringCipher.Decrypt(licencia, "LICENSE_KEY_PLACEHOLDER").Split('|');
                return partes.Length == 8 && partes[1].Trim().Equals("PRESUPUESTOS") && partes[0].Trim().Equals(rfcEmpresa);
            }
            catch (Exception)
            {
                return false;
            }
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            string licencia = txtLicencia.Text.Trim();
            if (licencia.Length == 0)
            {
                MessageBox.Show("Ingrese el número de licencia.", "Licencia", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            string empresa = objConexion.getBaseDatos();
            SqlConnection conn = objConexion.doConexionArchivoAcceso(empresa);
            if (conn == null)
                return;
            try
            {
                string rfcEmpresa = objFunciones.getSelectQueryString("Global", "RFCEmpresa1", "1 = 1", conn).Trim();
                string mensaje;
                if (!validarLicencia(licencia, rfcEmpresa, out mensaje))
                {
                    lblEstado.Text = mensaje;
                    MessageBox.Show(mensaje, "Licencia", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if (!objFunciones.existeTabla("SPS_Licencia", conn))
                    objFunciones.CrearBaseD("CREATE TABLE SPS_Licencia (ID INT IDENTITY(1,1) PRIMARY KEY, Invoice VARCHAR(MAX) NULL)", conn);
                string licenciaSQL = licencia.Replace("'", "''");
                int idExistente = 0;
                DataTable dt = objFunciones.getSelectQueryBusquedaGrid("SPS_Licencia", "ID, Invoice", "1 = 1 ORDER BY ID", conn);
                if (dt != null)
                    foreach (DataRow dr in dt.Rows)
                        if (esLicenciaPresupuesto(dr[1].ToString().Trim(), rfcEmpresa))
                        {
                            idExistente = Convert.ToInt32(dr[0]);
                            break;
                        }
                bool error;
                if (idExistente > 0)
                    error = objFunciones.setUpdateQuery("UPDATE SPS_Licencia SET Invoice = '" + licenciaSQL + "' WHERE ID = " + idExistente, conn);
                else
                    error = objFunciones.setInsertQuery("SPS_Licencia", "Invoice", "'" + licenciaSQL + "'", conn);
                if (error)
                    return;
                lblEstado.Text = mensaje;
                MessageBox.Show("La licencia se registró correctamente. " + mensaje, "Licencia", MessageBoxButtons.OK, MessageBoxIcon.Information);
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("No se pudo registrar la licencia: " + ex.Message, "Licencia", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                objConexion.doCerrarConexionSQL(conn);
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;
            Close();
        }
    }
}
