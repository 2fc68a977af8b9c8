/*
 * Lets the user enter a license number, checks it and stores it in the database so the form can
 * return OK. The number is decrypted into eight '|'-separated fields and checked for type, owner
 * and an unexpired date. It is tried first as an access license against the company name, then as
 * a system license against the company RFC. The first kind that passes decides the table: a stored
 * license of the same type and owner is overwritten, otherwise a new row is inserted. Any close
 * without that success reports No.
 */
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
            // The current expiry is shown only when the form is opened from the menu; a blank
            // result or any error reading it shows that no license is registered.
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

        // Revisa la licencia como la revisan el acceso (frmAccesoSistema.hayLicencia: tipo 22HB, nombre de la empresa) y
        // ClsMetodos.SELECTLicencia (sistema PRESUPUESTOS, RFC de la empresa): 8 partes, tipo, dueño y vigencia.
        private bool validarLicencia(string licencia, string tipo, string dueño, out string mensaje)
        {
            string desencriptada;
            try
            {
                // A decryption failure is reported as an invalid number instead of being thrown.
                desencriptada = ClsStringCipher.Decrypt(licencia, "LICENSE_KEY_PLACEHOLDER");
            }
            catch (Exception)
            {
                mensaje = "El número de licencia no es válido.";
                return false;
            }
            // Field 0 holds the owner, field 1 the type and field 6 the expiry date; any split
            // other than exactly eight fields is rejected.
            string[] partes = (desencriptada ?? "").Split('|');
            if (!partes.Length.Equals(8))
            {
                mensaje = "El número de licencia no es válido.";
                return false;
            }
            if (!partes[1].Trim().Equals(tipo))
            {
                mensaje = "La licencia no corresponde a este sistema.";
                return false;
            }
            if (!dueño.Trim().Equals(partes[0].Trim()))
            {
                mensaje = "La licencia no corresponde a la empresa.";
                return false;
            }
            string vigencia = partes[6].Trim();
            string shortDatePattern = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
            DateTime fechaVigencia;
            try
            {
                // When the current short date pattern is neither of the two listed, the first two
                // parts are swapped before converting, e.g. "31-12-2030" becomes "12/31/2030".
                // Fewer than three parts throw and end as an invalid date.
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
            // The comparison is with today's date, so a license stays valid through its expiry day
            // and fails from the next day.
            if (fechaVigencia < DateTime.Now.Date)
            {
                mensaje = "La licencia caducó el " + partes[6].Trim() + ".";
                return false;
            }
            mensaje = "Licencia válida hasta el " + partes[6].Trim() + ".";
            return true;
        }

        /// <summary>
        /// Applies the same decryption and type and owner test without checking the date, so an
        /// already stored license of the same kind is found even if it has expired; any failure
        /// counts as no match.
        /// </summary>
        private bool esLicencia(string licencia, string tipo, string dueño)
        {
            try
            {
                string[] partes = ClsStringCipher.Decrypt(licencia, "LICENSE_KEY_PLACEHOLDER").Split('|');
                return partes.Length == 8 && partes[1].Trim().Equals(tipo) && partes[0].Trim().Equals(dueño);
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
            // The connection is opened for the database name that getBaseDatos returns.
            string empresa = objConexion.getBaseDatos();
            SqlConnection conn = objConexion.doConexionArchivoAcceso(empresa);
            if (conn == null)
                return;
            try
            {
                // La licencia del acceso (22HB) se guarda en Licencias, donde la lee frmAccesoSistema.hayLicencia; la del
                // sistema (PRESUPUESTOS) en SPS_Licencia, con su número de registros, donde la lee ClsMetodos.SELECTLicencia.
                string tipo = "22HB", dueño = objFunciones.getSelectQueryString("Empresas", "nombre", "", conn).Trim();
                string mensaje;
                // When both attempts fail, the message shown is the one from the system-license
                // attempt.
                if (!validarLicencia(licencia, tipo, dueño, out mensaje))
                {
                    tipo = "PRESUPUESTOS";
                    dueño = objFunciones.getSelectQueryString("Global", "RFCEmpresa1", "1 = 1", conn).Trim();
                    if (!validarLicencia(licencia, tipo, dueño, out mensaje))
                    {
                        lblEstado.Text = mensaje;
                        MessageBox.Show(mensaje, "Licencia", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                }
                // The table and its license column follow the type that passed. A missing table is
                // created with ID, the license column and NumeroRegistros.
                string tabla = tipo == "22HB" ? "Licencias" : "SPS_Licencia", columna = tipo == "22HB" ? "licencia" : "Invoice";
                if (!objFunciones.existeTabla(tabla, conn))
                    objFunciones.CrearBaseD("CREATE TABLE " + tabla + " (ID INT IDENTITY(1,1) PRIMARY KEY, " + columna + " VARCHAR(MAX) NULL, NumeroRegistros INT)", conn);
                string licenciaSQL = licencia.Replace("'", "''");
                int idExistente = 0;
                // Rows are scanned in ID order, and the first one whose stored license decrypts to
                // the same type and owner is updated in place, so entering a renewed license
                // replaces the old one instead of adding a row.
                DataTable dt = objFunciones.getSelectQueryBusquedaGrid(tabla, "ID, " + columna, "1 = 1 ORDER BY ID", conn);
                if (dt != null)
                    foreach (DataRow dr in dt.Rows)
                        if (esLicencia(dr[1].ToString().Trim(), tipo, dueño))
                        {
                            idExistente = Convert.ToInt32(dr[0]);
                            break;
                        }
                bool error;
                if (idExistente > 0)
                    error = objFunciones.setUpdateQuery("UPDATE " + tabla + " SET " + columna + " = '" + licenciaSQL + "' WHERE ID = " + idExistente, conn);
                else
                    error = objFunciones.setInsertQuery(tabla, columna + (tabla == "SPS_Licencia" ? ", NumeroRegistros" : ""), "'" + licenciaSQL + "'" + (tabla == "SPS_Licencia" ? ", 1" : ""), conn);
                if (error)
                    return;
                lblEstado.Text = mensaje;
                MessageBox.Show("La licencia se registró correctamente. " + mensaje, "Licencia", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Setting OK before Close is what lets FormClosing keep the OK result.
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
