/*
 * Initializes an external SDK for one of three packages. fAbreSDK picks a registry subkey and a
 * package name from iSistema and reads DirectorioBase under HKEY_LOCAL_MACHINE. It then makes that
 * directory the process's current directory, sets the package name and initializes the SDK,
 * reporting a nonzero result through rError.
 */
using System;

namespace Sistema_Presupuesto
{
    internal class fSDK
    {
        /// <summary>
        /// Shows nothing for 0. For any other code it fetches the text from SDK.fError into a
        /// 512-character buffer and displays it.
        /// </summary>
        public static void rError(int iError)
        {
            System.Text.StringBuilder cError = new System.Text.StringBuilder(512);
            if (iError != 0)
            {
                SDK.fError(iError, cError, 512);
                System.Windows.Forms.MessageBox.Show("Error : " + cError);
            }
        }
        public static void fAbreSDK(int iSistema)
        {
            System.Text.StringBuilder cError = new System.Text.StringBuilder(512);
            int i;
            string sSubClave = "";
            string sPaq = "";
            // Values 0, 1 and 2 each pick a subkey and a package name. Any other value, for
            // example 7, falls to default and gets the same pair as 0. Only case 1 reads under the
            // Wow6432Node branch.
            switch (iSistema)
            {
                case 0:                     
                    sSubClave = @"SOFTWARE\Software Sistemas y Servicios\Contabilidad Empresarial";
                    sPaq = "CONTPAQ(R) CONTABILIDAD 3.0";
                    break;
                case 1:
                    sSubClave = @"SOFTWARE\Wow6432Node\Software Sistemas y Servicios\Comercial Empresarial";
                    sPaq = "COMERCIAL PAQ(R) COMERCIAL 3.0";                   
                    break;
                case 2:
                    sSubClave = @"SOFTWARE\Software Sistemas y Servicios\Contpaq i Facturacion";
                    sPaq = "CONTPAQ(R) FACTURACION 7.0";
                    break;
                default:
                    sSubClave = @"SOFTWARE\Software Sistemas y Servicios\Contabilidad Empresarial";
                    sPaq = "CONTPAQ(R) CONTABILIDAD 3.0";
                    break;
            }
            //Apertura de la clave de registro en el sistema operativo
            UIntPtr HKEY_LOCAL_MACHINE = new UIntPtr(0x80000002u);
            long lRetVal;
            UIntPtr HKEY_LOCAL_MACHINE_CURR_VERSION;

            System.Text.StringBuilder sNameSpace = new System.Text.StringBuilder(255);
            System.Text.StringBuilder sRfc = new System.Text.StringBuilder(255);

            // Opens the subkey under HKEY_LOCAL_MACHINE. On a nonzero status it shows a message
            // and returns before the SDK is touched.
            lRetVal = SDK.RegOpenKeyEx(HKEY_LOCAL_MACHINE, sSubClave, 0, 1, out HKEY_LOCAL_MACHINE_CURR_VERSION);
            if (lRetVal != 0)
            {
                System.Windows.Forms.MessageBox.Show("Imposible acceder a la raiz del Registro del Sistema");
                return;
            }
            // The size starts at 1024 to match oValue's capacity.
            uint ilptrSize = 1024;
            System.Text.StringBuilder oValue = new System.Text.StringBuilder(1024);
            uint keyType = 0;
            lRetVal = SDK.RegQueryValueEx(HKEY_LOCAL_MACHINE_CURR_VERSION, "DirectorioBase", 0, out keyType, oValue, ref ilptrSize);
            // If DirectorioBase cannot be read, the key is closed and the method returns with no
            // message and no SDK initialization.
            if (lRetVal != 0)
            {
                lRetVal = SDK.RegCloseKey(HKEY_LOCAL_MACHINE_CURR_VERSION);
                return;
            }
            // The current directory changes for the whole process, so relative paths used later
            // resolve against DirectorioBase.
            lRetVal = SDK.SetCurrentDirectory(oValue.ToString());         
            SDK.fSetNombrePAQ(sPaq);
            i = SDK.fInicializaSDK();
            if (i != 0)
            {              
                rError(i);
            }
        }
    }
}
