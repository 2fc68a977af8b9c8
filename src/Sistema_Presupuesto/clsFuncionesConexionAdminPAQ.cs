/*
 * Opens a company of an external commercial program through the SDK wrapper. Each entry point
 * first registers the product name with SDK.fSetNombrePAQ; a nonzero result goes to SDK.rError and
 * is reported, otherwise SDK.fAbreEmpresa opens the company folder. doAbreEmpresa also handles the
 * registration call throwing: it reads the program's install location from a Windows uninstall
 * registry key, makes that the current directory and retries. doAbreEmpresaAdminPaq instead looks
 * up the company folder in the database through getRutaEmpresaAdminPAQ.
 */
using System;
using System.Windows.Forms;

//aqui se hace la conexion
using System.Data.SqlClient;
using Microsoft.Win32;

using System.Security.Cryptography;



namespace Sistema_Presupuesto
{
    class clsFuncionesConexionAdminPAQ
    {

        private clsFuncionesAdminPaq objAdminPaq;
        private clsFuncionesConexionSQL objFuncionesConexionSQL;
        private SqlConnection conexion;
        private clsFunciones objFunciones;

        /// <summary>
        /// Calls the product name registration once at construction. If that call throws, the
        /// exception is swallowed after the install location is read, so construction does not fail
        /// on it.
        /// </summary>
        public clsFuncionesConexionAdminPAQ()
        {
            objAdminPaq = new clsFuncionesAdminPaq();
            objFuncionesConexionSQL = new clsFuncionesConexionSQL();
            objFunciones = new clsFunciones();

            int resultado = 0;
            String keyStr = "";
            keyStr = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\{3E4088FB-4E90-430E-9EB0-63AC09D9E322}_neo_is1";
            try
            {
                resultado = SDK.fSetNombrePAQ("CONTPAQ(R) I COMERCIAL");
            }
            catch(Exception eA)
            {
                RegistryKey key = Registry.LocalMachine.OpenSubKey(keyStr);
                object verKey = (key == null) ? null : key.GetValue("InstallLocation");       
            }
        }



        /// <summary>
        /// Unlike doAbreEmpresa, this method does not catch an exception from the registration
        /// call, so it reaches the caller.
        /// </summary>
        public void doAbreEmpresaAdminPaq(String empresaSQL) {
            int resultado;
            String rutaEmpresa = "";
            
            resultado = SDK.fSetNombrePAQ("CONTPAQ(R) I COMERCIAL");

            if (resultado != 0)
            {
                SDK.rError(resultado);
                MessageBox.Show("Error al acceder al producto desde Norvalia, por favor intentar más tarde",
                    "Sistema Presupuesto", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                rutaEmpresa = getRutaEmpresaAdminPAQ(empresaSQL);
                resultado = SDK.fAbreEmpresa(rutaEmpresa);
                if (resultado != 0)
                {
                    SDK.rError(resultado);
                }
            }
        }



        /// <summary>
        /// Opens the company found at ruta, retrying the registration from the install folder when
        /// the first attempt throws.
        /// </summary>
        public void doAbreEmpresa(String empresa, String ruta)
        {
            int resultado = 0;
            String keyStr = "";
            String rutaEmpresa = "";
            keyStr = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\{3E4088FB-4E90-430E-9EB0-63AC09D9E322}_neo_is1";
            try
            {
                resultado = SDK.fSetNombrePAQ("CONTPAQ(R) I COMERCIAL");

            }
            catch (Exception eA)
            {
                // Reads the uninstall entry under HKEY_LOCAL_MACHINE. A missing key or a missing
                // InstallLocation value ends with a message and no retry.
                RegistryKey key = Registry.LocalMachine.OpenSubKey(keyStr);
                object verKey = (key == null) ? null : key.GetValue("InstallLocation");
                if (verKey == null)
                {
                    MessageBox.Show("El programa comercial no esta instalado correctamente favor de revisar",
                        "Sistema Presupuesto", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                 // The retry runs with the install folder as the current directory.
                 SDK.SetCurrentDirectory(verKey.ToString());
                resultado = SDK.fSetNombrePAQ("CONTPAQ(R) I COMERCIAL");
            }


            if (resultado != 0)
            {
                SDK.rError(resultado);
                MessageBox.Show("El programa comercial no esta instalado correctamente favor de revisar",
                    "Sistema Presupuesto", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                resultado = SDK.fAbreEmpresa(ruta);
                if (resultado != 0)
                {
                    SDK.rError(resultado);
                }
            }
        }



        /// <summary>
        /// Opens a connection for the given company with doConexionSQLContabilidad and keeps it in
        /// the conexion field, replacing any earlier one. Returns directorioCompleto from
        /// tEmpComercial with no condition, as read by the shared helper.
        /// </summary>
        public String getRutaEmpresaAdminPAQ(String empresa) {
            String ruta = "";
            conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            String table, column, condition;
            table = "tEmpComercial";
            column = "directorioCompleto";
            condition = "";
            ruta = objFunciones.getSelectQueryString(table, column, condition, conexion);

            return ruta;
        }
    }
}
