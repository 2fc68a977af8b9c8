/*
 * Wraps the static SDKC functions to create and edit clients, products, quotations, purchase
 * orders and their line movements in the accounting company database. The order of calls matters.
 * setCurrentDirectory finds the install folder in the registry and then calls setNombrePaq, which
 * logs in with credentials from SQL parameters and names the product. setAbreEmpresa opens a
 * company before any record call, and setCerrarEmpresa closes it and ends the session. Most
 * methods share the static SDKC.lError as their last status code, where 0 means success. The
 * return conventions differ: doAltaCliente and the product methods return true on failure,
 * setAbreEmpresa and doEliminarCliente return true on success, and the document methods return the
 * raw code.
 */
using System;
using System.Text;
using Microsoft.Win32;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using Sistema_Presupuesto.Modelos;
using Sistema_Presupuesto.Operaciones;
using System.Linq.Expressions;

namespace Sistema_Presupuesto
{
    class clsFuncionesSDKC
    {
        public string patharchivo;
        /// <summary>
        /// Filled by doAltaCliente, because fAltaCteProv writes the new client's id back through
        /// the ref argument. setModificarCliente has a parameter with the same name that hides this
        /// field inside that method.
        /// </summary>
        public int idCliente;
        /// <summary>
        /// Set by doAltaOrdenCompra to the series text followed by the folio number. For example,
        /// series "OC" and folio 15.0 give "OC15".
        /// </summary>
        public string serieFolio;

        /// <summary>
        /// Used only by setNombrePaq, which reads the login credentials from it.
        /// </summary>
        clsFuncionesConexionSQL objConexionSQL;
        clsFunciones objFunciones;


        public clsFuncionesSDKC()
        {
            patharchivo = "";
            idCliente = 0;
            //Instanciamos el objeto de conexión a SQSERVER
            objConexionSQL = new clsFuncionesConexionSQL();

            objFunciones = new clsFunciones();
        }

        #region "Funciones y Procedimentos Generales"

        /// <summary>
        /// The switch picks a registry subkey under the 32-bit registry view and a product name.
        /// version is fixed at 2, so the third case is the one taken. The PathEMPWIN value under
        /// that key becomes the SDK's working directory, and then setNombrePaq starts the session.
        /// If the key or the value is absent, OpenSubKey or GetValue returns null and the following
        /// call throws NullReferenceException, so the installation must be registered before this
        /// runs.
        /// </summary>
        public void setCurrentDirectory()
        {


            StringBuilder lRuta = new StringBuilder(512);
            int version = 2;
            string strKey = "";
            string NombrePAQ = "";

            switch (version)
            {
                case 0:
                    strKey = @"SOFTWARE\Wow6432Node\Computación en Acción, SA CV\CONTPAQ I COMERCIAL";
                    NombrePAQ = @"CONTPAQ I COMERCIAL";
                    SDKC.lLicencia = Convert.ToByte(version);
                    break;
                case 1:
                    strKey = @"SOFTWARE\Wow6432Node\Computación en Acción, SA CV\CONTPAQ I CONTABILIDAD";
                    NombrePAQ = @"CONTPAQ I CONTABILIDAD";
                    SDKC.lLicencia = Convert.ToByte(version);
                    break;
                case 2:
                    strKey = @"SOFTWARE\Wow6432Node\Computación en Acción, SA CV\CONTPAQ I CONTABILIDAD EN NETWORK";
                    NombrePAQ = @"CONTPAQ I CONTABILIDAD EN NETWORK";
                    // This branch assigns a fixed license byte instead of converting version,
                    // unlike the other cases.
                    SDKC.lLicencia = (byte)205;
                    break;
                default:
                    strKey = @"SOFTWARE\Wow6432Node\Computación en Acción, SA CV\CONTPAQ I COMERCIAL";
                    NombrePAQ = @"CONTPAQ I COMERCIAL";
                    SDKC.lLicencia = Convert.ToByte(version);
                    break;

            }




            RegistryKey rk = Registry.LocalMachine.OpenSubKey(strKey);
            object valor = rk.GetValue("PathEMPWIN");
            // The working directory must be set before the login and product-name calls that
            // setNombrePaq makes.
            long retorno = SDKC.SetCurrentDirectory(valor.ToString());
            setNombrePaq(NombrePAQ);


        }
        /// <summary>
        /// Starts two SDK logins and then sets the product name. The two login calls return values
        /// that are not checked. Both branches of the if call fSetNombrePAQ the same way. On a
        /// nonzero code, each reports the error, closes the company and ends the SDK, so no session
        /// stays open afterwards.
        /// </summary>
        public void setNombrePaq(String recibeSNombrePAQ)
        {

            int lError = 0;
            // Needs at least four entries. Index 2 and 3 are the license login and index 0 and 1
            // are the company user login, so a shorter array throws IndexOutOfRangeException.
            string[] fConexion = objConexionSQL.getParametrosComercialContabilidad();

            //Licencia PAQ CONTPAQ
            SDKC.fInicioSesionSDKCONTPAQi(fConexion[2], fConexion[3]);

            //Usuario que abre empresa
            SDKC.fInicioSesionSDK(fConexion[0], fConexion[1]);

            if (recibeSNombrePAQ != "CONTPAQ I CONTABILIDAD EN NETWORK")
            {
                //Nombre PAQ
                lError = SDKC.fSetNombrePAQ(recibeSNombrePAQ);
                if (lError != 0)
                {
                    SDKC.rError(lError);
                    SDKC.fCierraEmpresa();
                    SDKC.fTerminaSDK();
                }
            }
            else
            {
                //Nombre PAQ
                lError = SDKC.fSetNombrePAQ(recibeSNombrePAQ);
                if (lError != 0)
                {
                    SDKC.rError(lError);
                    SDKC.fCierraEmpresa();
                    SDKC.fTerminaSDK();
                }
            }
        }
        /// <summary>
        /// Returns true only when fAbreEmpresa returns 0 for the given company path. On failure it
        /// reports the code through rError but, unlike setNombrePaq, leaves the SDK session
        /// running.
        /// </summary>
        public bool setAbreEmpresa(string ruta)
        {
            int lError = 0;
            bool resultado = false;

            lError = SDKC.fAbreEmpresa(ruta);
            if (lError != 0)
            {
                SDKC.rError(lError);
            }
            else
            {
                resultado = true;
            }

            return resultado;
        }
        /// <summary>
        /// Closes the company first and only then ends the SDK, the same pair of calls used on the
        /// failure paths of setNombrePaq.
        /// </summary>
        public void setCerrarEmpresa()
        {
            SDKC.fCierraEmpresa();
            SDKC.fTerminaSDK();
        }



        #endregion

        #region PROCEDIMIENTOS PARA ALTA DE CLIENTE EN CONTPAQ COMERCIAL

        /// <summary>
        /// Returns true when any checked step fails and false on success. It creates the client
        /// record, then adds its address, then reopens the record to store the three emails. If the
        /// client record fails, no address is attempted. The address failure and the final save are
        /// checked separately, but the individual email setters are not checked.
        /// </summary>
        public bool doAltaCliente(string codigoCliente, string razonSocialNombre, string RFC, int estatus,
        string calle, string colonia, string pais, string ciudad, string cp, string numExt, string numInt,
        string estado, string moneda, string email1, string email2, string email3)
        {
            SDKC.tCteProv CteProv = new SDKC.tCteProv();
            SDKC.tDireccion Direccion = new SDKC.tDireccion();
            bool error = false;

            CteProv.cCodigoCliente = codigoCliente;
            CteProv.cRazonSocial = razonSocialNombre;
            CteProv.cNombreMoneda = moneda;
            CteProv.cRFC = RFC;
            // Client type 3 and today's date, formatted as four-digit year, month and day joined
            // by dashes, are fixed for every new client.
            CteProv.cTipoCliente = 3;
            CteProv.cFechaAlta = System.DateTime.Now.ToString("yyyy-MM-dd");
            CteProv.cEstatus = estatus;

            // Writes the new id into the idCliente field through ref, and stores the code in the
            // shared SDKC.lError.
            SDKC.lError = SDKC.fAltaCteProv(ref this.idCliente, ref CteProv);
            if (SDKC.lError != 0)
            {
                SDKC.rError(SDKC.lError);
                error = true;
            }
            else
            {
                // The code from fEditaCteProv is overwritten by fGuardaCteProv right away, and
                // neither code is checked before the address step begins.
                SDKC.lError = SDKC.fEditaCteProv();
                SDKC.lError = SDKC.fGuardaCteProv();

                int lIDDireccion = 0;
                Direccion.cCodCteProv = codigoCliente;
                // Catalog type 1 links the address to a client record and address type 0 is the
                // one setModificarCliente later looks up with fBuscaDireccionCteProv(codigo, 0).
                Direccion.cTipoCatalogo = 1;
                Direccion.cTipoDireccion = 0;
                Direccion.cNombreCalle = calle;
                Direccion.cNumeroExterior = numExt;
                Direccion.cNumeroInterior = numInt;
                Direccion.cColonia = colonia;
                Direccion.cCodigoPostal = cp;
                Direccion.cCiudad = ciudad;
                Direccion.cEstado = estado;
                Direccion.cPais = pais;

                SDKC.lError = SDKC.fAltaDireccion(ref lIDDireccion, ref Direccion);
                if (SDKC.lError != 0)
                {
                    SDKC.rError(SDKC.lError);
                    error = true;
                }
                else
                {
                    // The record has to be reopened for editing before fSetDatoCteProv. Only the
                    // code from fGuardaCteProv decides whether the method reports an error.
                    SDKC.fEditaCteProv();
                    SDKC.lError = SDKC.fSetDatoCteProv("CEMAIL1", email1);
                    SDKC.lError = SDKC.fSetDatoCteProv("CEMAIL2", email2);
                    SDKC.lError = SDKC.fSetDatoCteProv("CEMAIL3", email3);
                    SDKC.lError = SDKC.fGuardaCteProv();
                    if (SDKC.lError != 0)
                    {
                        SDKC.rError(SDKC.lError);
                        error = true;
                    }
                }
            }
            return error;
        }

        /// <summary>
        /// Looks up the client by id and, if found, updates the client fields and the existing
        /// address. The second block runs whenever the last stored code is nonzero: it repeats the
        /// client update and inserts a new address instead. For example, if fBuscaDireccionCteProv
        /// finds no type-0 address, the first block leaves a nonzero code and the second block
        /// creates the address. No value is returned, and only the final fGuardaDireccion failure
        /// is reported.
        /// </summary>
        public void setModificarCliente(int idCliente, string codigo, string razonSocialNombre, string RFC, string estatus,
       string calle, string colonia, string pais, string ciudad, string cp, string numExterior, string numInterior, string estado,
       string moneda, string email1, string email2, string email3)
        {
            SDKC.tDireccion Direccion = new SDKC.tDireccion();

            //Funcionbusca cliente
            SDKC.lError = SDKC.fBuscaIdCteProv(idCliente);
            if (SDKC.lError != 0)
            {
                SDKC.rError(SDKC.lError);
            }
            else
            {
                // The same lookup is called a second time and its result decides whether the first
                // update block runs. The earlier call only checked for a nonzero code.
                int idPro = SDKC.fBuscaIdCteProv(idCliente);
                int idDireccion = SDKC.fBuscaDireccionCteProv(codigo, 0);
                if (idPro == 0)
                {
                    SDKC.lError = SDKC.fEditaCteProv();
                    SDKC.lError = SDKC.fSetDatoCteProv("CRAZONSOCIAL", razonSocialNombre);
                    SDKC.lError = SDKC.fSetDatoCteProv("CRFC", RFC);
                    SDKC.lError = SDKC.fSetDatoCteProv("CESTATUS", estatus.ToString());
                    SDKC.lError = SDKC.fSetDatoCteProv("CNOMBREMONEDA", moneda);
                    SDKC.lError = SDKC.fSetDatoCteProv("CEMAIL1", email1);
                    SDKC.lError = SDKC.fSetDatoCteProv("CEMAIL2", email2);
                    SDKC.lError = SDKC.fSetDatoCteProv("CEMAIL3", email3);
                    SDKC.lError = SDKC.fGuardaCteProv();

                    // Convert.ToByte("0") is 0, the same address type used when doAltaCliente
                    // created the address. A 0 result means an address was found for editing.
                    SDKC.lError = SDKC.fBuscaDireccionCteProv(codigo, Convert.ToByte("0"));
                    if (SDKC.lError == 0)
                    {
                        SDKC.lError = SDKC.fEditaDireccion();
                        SDKC.lError = SDKC.fSetDatoDireccion("CNOMBRECALLE", calle);
                        SDKC.lError = SDKC.fSetDatoDireccion("CCOLONIA", colonia);
                        SDKC.lError = SDKC.fSetDatoDireccion("CPAIS", pais);
                        SDKC.lError = SDKC.fSetDatoDireccion("CCIUDAD", ciudad);
                        SDKC.lError = SDKC.fSetDatoDireccion("CESTADO", estado);
                        SDKC.lError = SDKC.fSetDatoDireccion("CCODIGOPOSTAL", cp);
                        SDKC.lError = SDKC.fSetDatoDireccion("CNUMEROEXTERIOR", numExterior);
                        SDKC.lError = SDKC.fSetDatoDireccion("CNUMEROINTERIOR", numInterior);
                        // Clears the stored full-address text, which is set to empty in both the
                        // edit and insert paths.
                        SDKC.lError = SDKC.fSetDatoDireccion("CDIRECCIONCOMPLETA", "");
                        SDKC.lError = SDKC.fGuardaDireccion();
                    }
                }

                // Reads whichever code was stored last. That is the fBuscaDireccionCteProv or
                // fGuardaDireccion result when the first block ran, or the second lookup's code
                // when it did not.
                if (SDKC.lError != 0)
                {
                    SDKC.lError = SDKC.fEditaCteProv();
                    SDKC.lError = SDKC.fSetDatoCteProv("CRAZONSOCIAL", razonSocialNombre);
                    SDKC.lError = SDKC.fSetDatoCteProv("CRFC", RFC);
                    SDKC.lError = SDKC.fSetDatoCteProv("CESTATUS", estatus.ToString());
                    SDKC.lError = SDKC.fSetDatoCteProv("CNOMBREMONEDA", moneda);
                    SDKC.lError = SDKC.fSetDatoCteProv("CEMAIL1", email1);
                    SDKC.lError = SDKC.fSetDatoCteProv("CEMAIL2", email2);
                    SDKC.lError = SDKC.fSetDatoCteProv("CEMAIL3", email3);
                    SDKC.lError = SDKC.fGuardaCteProv();

                    // Inserts a new address and ties it to the client through CIDCATALOGO and
                    // catalog type "1". All fields are set before the single fGuardaDireccion,
                    // whose code alone is checked.
                    SDKC.lError = SDKC.fInsertaDireccion();
                    SDKC.lError = SDKC.fSetDatoDireccion("CDIRECCIONCOMPLETA", "");
                    SDKC.lError = SDKC.fSetDatoDireccion("CIDCATALOGO", idCliente.ToString());
                    SDKC.lError = SDKC.fSetDatoDireccion("CTIPOCATALOGO", "1");
                    SDKC.lError = SDKC.fSetDatoDireccion("CNOMBRECALLE", calle);
                    SDKC.lError = SDKC.fSetDatoDireccion("CCOLONIA", colonia);
                    SDKC.lError = SDKC.fSetDatoDireccion("CPAIS", pais);
                    SDKC.lError = SDKC.fSetDatoDireccion("CCIUDAD", ciudad);
                    SDKC.lError = SDKC.fSetDatoDireccion("CESTADO", estado);
                    SDKC.lError = SDKC.fSetDatoDireccion("CCODIGOPOSTAL", cp);
                    SDKC.lError = SDKC.fSetDatoDireccion("CNUMEROEXTERIOR", numExterior);
                    SDKC.lError = SDKC.fSetDatoDireccion("CNUMEROINTERIOR", numInterior);
                    SDKC.lError = SDKC.fGuardaDireccion();
                    if (SDKC.lError != 0)
                    {
                        SDKC.rError(SDKC.lError);
                    }
                    else
                    {
                    }
                }
                else
                {
                }
            }
        }
        /// <summary>
        /// Returns true on success, the opposite of doAltaCliente. On failure it reports the code
        /// and closes the company without calling fTerminaSDK. On success it shows a confirmation
        /// dialog.
        /// </summary>
        public bool doEliminarCliente(string codigoCliente)
        {

            bool ban = false;

            int lError = 0;

            lError = SDKC.fEliminarCteProv(codigoCliente);
            if (lError != 0)
            {
                ban = false;
                SDKC.rError(lError);
                SDKC.fCierraEmpresa();
            }
            else
            {
                ban = true;
                MessageBox.Show("Cliente: " + codigoCliente + " eliminado correctamente", "Eliminado Correctamente", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }
            return ban;

        }


        #endregion

        #region PROCEDIMIENTOS PARA ALTA DE PRODUCTO EN CONTPAQ COMERCIAL

        /// <summary>
        /// Inserts a new product, sets its fields one by one, and checks only the code from
        /// fGuardaProducto. It returns true on failure and shows the SDK's error text in a dialog.
        /// The three unit fields are written only when unidadCP is not empty; otherwise the product
        /// keeps whatever defaults the insert gave it.
        /// </summary>
        public bool doAltaProducto(string codigoProducto, int estatusProducto, double IVA, double retencion1,
        double retencion2, string nombreProducto, string unidadCP, string unidadVP, string tipoProd)
        {

            bool resultado = false;

            SDKC.lError = SDKC.fInsertaProducto();


            SDKC.lError = SDKC.fSetDatoProducto("CCODIGOPRODUCTO", codigoProducto);
            SDKC.lError = SDKC.fSetDatoProducto("CNOMBREPRODUCTO", nombreProducto);
            // estatusProducto is written to CTIPOPRODUCTO, not to a status field.
            SDKC.lError = SDKC.fSetDatoProducto("CTIPOPRODUCTO", estatusProducto.ToString());
            // double.ToString uses the current culture. For example, 0.16 becomes "0,16" on a
            // system whose decimal separator is a comma, and that text is what the SDK receives.
            SDKC.lError = SDKC.fSetDatoProducto("CIMPUESTO1", IVA.ToString());
            SDKC.lError = SDKC.fSetDatoProducto("CRETENCIONIVA", retencion1.ToString());
            SDKC.lError = SDKC.fSetDatoProducto("CRETENCIONISR", retencion2.ToString());
            if (unidadCP != "")
            {
                SDKC.lError = SDKC.fSetDatoProducto("CUNIDADBASE", unidadCP);
                SDKC.lError = SDKC.fSetDatoProducto("CCONTROLUNIDAD", "1");
                SDKC.lError = SDKC.fSetDatoProducto("CSTATUS", "1");
            }
            SDKC.lError = SDKC.fSetDatoProducto("CMETODOCOSTEO", "1");
            SDKC.lError = SDKC.fSetDatoProducto("CTIPOCOSTEO", tipoProd);
            SDKC.lError = SDKC.fSetDatoProducto("CCONTROLSERIE", "1");

            //Guarda Producto
            SDKC.lError = SDKC.fGuardaProducto();
            if (SDKC.lError != 0)
            {
                String sError = SDKC.rErrorSDK(SDKC.lError);
                resultado = true;
                MessageBox.Show(String.Format("Error {0} en la aplicación SDK." + Environment.NewLine + "Descripción: {1}", SDKC.lError, sError),
                "Alta de producto", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return resultado;
        }
        /// <summary>
        /// Finds the product by code and edits it in place. It returns true if the lookup fails,
        /// with rError, or if the save fails, with a dialog. Unlike doAltaProducto, the code is
        /// never rewritten. An empty unidadCP also resets the base unit to "" and sets the
        /// unit-control and status fields to "0", instead of leaving them untouched.
        /// </summary>
        public bool setModificarProducto(string codigoProducto, int estatusProducto, double IVA, double retencion1,
        double retencion2, string nombreProducto, string unidadCP, string unidadVP, string tipoProd)
        {

            bool resultado = false;
            //Busca Producto para editar
            SDKC.lError = SDKC.fBuscaProducto(codigoProducto);
            if (SDKC.lError != 0)
            {
                SDKC.rError(SDKC.lError);
                resultado = true;
            }
            else
            {
                //Edita Producto
                SDKC.lError = SDKC.fEditaProducto();

                SDKC.lError = SDKC.fSetDatoProducto("CNOMBREPRODUCTO", nombreProducto);
                SDKC.lError = SDKC.fSetDatoProducto("CTIPOPRODUCTO", estatusProducto.ToString());
                SDKC.lError = SDKC.fSetDatoProducto("CIMPUESTO1", IVA.ToString());
                SDKC.lError = SDKC.fSetDatoProducto("CRETENCIONIVA", retencion1.ToString());
                SDKC.lError = SDKC.fSetDatoProducto("CRETENCIONISR", retencion2.ToString());
                if (unidadCP != "")
                {
                    SDKC.lError = SDKC.fSetDatoProducto("CUNIDADBASE", unidadCP);
                    SDKC.lError = SDKC.fSetDatoProducto("CCONTROLUNIDAD", "1");
                    SDKC.lError = SDKC.fSetDatoProducto("CSTATUS", "1");
                }
                else
                {
                    SDKC.lError = SDKC.fSetDatoProducto("CUNIDADBASE", unidadCP);
                    SDKC.lError = SDKC.fSetDatoProducto("CCONTROLUNIDAD", "0");
                    SDKC.lError = SDKC.fSetDatoProducto("CSTATUS", "0");
                }
                SDKC.lError = SDKC.fSetDatoProducto("CMETODOCOSTEO", "1");
                SDKC.lError = SDKC.fSetDatoProducto("CTIPOCOSTEO", tipoProd);
                SDKC.lError = SDKC.fSetDatoProducto("CCONTROLSERIE", "1");

                SDKC.lError = SDKC.fGuardaProducto();
                if (SDKC.lError != 0)
                {
                    String sError = SDKC.rErrorSDK(SDKC.lError);
                    resultado = true;
                    MessageBox.Show(String.Format("Error {0} en la aplicación SDK." + Environment.NewLine + "Descripción: {1}", SDKC.lError, sError),
                "Alta de producto", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            return resultado;
        }

        #endregion

        #region ALTA DE COTIZACIONES Y MOVIMIENTOS DE COTIZACIONES.
        public int doAltaCotizaciones(string CFOLIO, string CIDCLIENTEPROVEEDOR, string obsDoc, string TE1, string TE2, string TE3,
          string FE, string IE1, string IE2, string IE3, string IE4, ref int idDoc)
        {
            int ID = 0;
            SDKC.tDocumento docCot = new SDKC.tDocumento();
            docCot.aDescuentoDoc1 = 0;
            docCot.aDescuentoDoc2 = 0;
            docCot.aSistemaOrigen = 0;
            docCot.aAfecta = 0;

            docCot.aCodConcepto = "VENASI";
            docCot.aFolio = Convert.ToDouble(CFOLIO);
            // The date is month, day and year with no zero padding. For example, month 3 and day 7
            // give "3/7/" followed by the four-digit year.
            docCot.aFecha = DateTime.Now.Month.ToString() + "/" + DateTime.Now.Day.ToString() + "/" + DateTime.Now.Year.ToString();
            docCot.aCodigoAgente = "";
            docCot.aCodigoCteProv = CIDCLIENTEPROVEEDOR;
            docCot.aReferencia = "";
            // The series is set to the same client code that is passed as aCodigoCteProv.
            docCot.aSerie = CIDCLIENTEPROVEEDOR;
            docCot.aNumMoneda = 1;
            docCot.aGasto1 = 0;
            docCot.aGasto2 = 0;
            docCot.aGasto3 = 0;


            SDKC.lError = SDKC.fAltaDocumento(ref ID, ref docCot);
            if (SDKC.lError == 0)
            {
                //alamacenar id
                idDoc = ID;
                // The code from fEditarDocumento is not checked, and each setter overwrites the
                // last. Only fGuardaDocumento and the unlock that follows decide the returned
                // code.
                SDKC.fEditarDocumento();
                SDKC.lError = SDKC.fSetDatoDocumento("COBSERVACIONES", obsDoc);
                SDKC.lError = SDKC.fSetDatoDocumento("CTEXTOEXTRA1",TE1);
                SDKC.lError = SDKC.fSetDatoDocumento("CTEXTOEXTRA2",TE2);
                SDKC.lError = SDKC.fSetDatoDocumento("CTEXTOEXTRA3",TE3);
               SDKC.lError = SDKC.fSetDatoDocumento("CFECHAEXTRA",FE);
                SDKC.lError = SDKC.fSetDatoDocumento("CIMPORTEEXTRA1",IE1);
               SDKC.lError = SDKC.fSetDatoDocumento("CIMPORTEEXTRA2",IE2);
                SDKC.lError = SDKC.fSetDatoDocumento("CIMPORTEEXTRA3",IE3);
                SDKC.lError = SDKC.fSetDatoDocumento("CIMPORTEEXTRA4",IE4);

                SDKC.lError = SDKC.fGuardaDocumento();
                if (SDKC.lError == 0)
                {
                    SDKC.lError = SDKC.fDesbloqueaDocumento();
                    if (SDKC.lError != 0)
                        SDKC.rError(SDKC.lError);
                }
                else
                    SDKC.rError(SDKC.lError);

            }
            else
                SDKC.rError(SDKC.lError);
            return SDKC.lError;
        }
        /// <summary>
        /// Creates a purchase-order document with the next folio for conceptoOC, then sets its
        /// extra fields, saves and unlocks it. It returns the last SDKC.lError. idDocCom holds the
        /// new id only while the save succeeds and is reset to 0 if the save fails.
        /// </summary>
        public int doAltaOrdenCompra(string codigoP, string CFOLIO, string importe, string importeDolares, string tipoCambio, string montoTotal,
        string fechaOrdenCompra, string fechaEntrega, string tipoMoneda, string conceptoOC, string obsDoc,
        string refer, string TE1, string TE2, string TE3, string FE, string IE1, string IE2, string IE3, string IE4, ref int idDocCom)
        {
            try
            {
                int id = 0;
                StringBuilder lSerieDocumento = new StringBuilder(12);
                double lFolio = 0;

                SDKC.tDocumento docOrdenCom = new SDKC.tDocumento();
                docOrdenCom.aDescuentoDoc1 = 0;
                docOrdenCom.aDescuentoDoc2 = 0;
                docOrdenCom.aSistemaOrigen = 0;
                docOrdenCom.aAfecta = 0;
                docOrdenCom.aCodConcepto = conceptoOC;
                docOrdenCom.aFecha = DateTime.Now.Month.ToString() + "/" + DateTime.Now.Day.ToString() + "/" + DateTime.Now.Year.ToString();

                docOrdenCom.aCodigoAgente = "";
                docOrdenCom.aCodigoCteProv = codigoP;
                // "CAMBIO" uses currency 2 with the exchange rate and the dollar amount, and
                // "PESOS" uses currency 1 with the peso amount. Any other text leaves the struct's
                // default values for these three fields.
                if (tipoMoneda.Equals("CAMBIO"))
                {
                    docOrdenCom.aTipoCambio = Convert.ToDouble(tipoCambio);
                    docOrdenCom.aImporte = Convert.ToDouble(importeDolares);
                    docOrdenCom.aNumMoneda = 2;
                }

                if (tipoMoneda.Equals("PESOS"))
                {
                    docOrdenCom.aTipoCambio = 0;
                    docOrdenCom.aImporte = Convert.ToDouble(importe);
                    docOrdenCom.aNumMoneda = 1;
                }

                docOrdenCom.aReferencia = "";
                // Fills the series into the 12-character buffer and the folio into lFolio. Its
                // return code is not checked.
                SDKC.fSiguienteFolio(conceptoOC, lSerieDocumento, ref lFolio);
                docOrdenCom.aSerie = lSerieDocumento.ToString();
                docOrdenCom.aFolio = lFolio;


                //Alta Documento
                SDKC.lError = SDKC.fAltaDocumento(ref id, ref docOrdenCom);
                if (SDKC.lError != 0)
                {
                    SDKC.rError(SDKC.lError);
                }
                else
                {
                    idDocCom = id;
                    // Recorded before fEditarDocumento, so serieFolio keeps the new series and
                    // folio even when the later save fails.
                    serieFolio = docOrdenCom.aSerie + lFolio;
                    SDKC.fEditarDocumento();
                    SDKC.lError = SDKC.fSetDatoDocumento("COBSERVACIONES", obsDoc);
                    SDKC.lError = SDKC.fSetDatoDocumento("CREFERENCIA", refer);
                    SDKC.lError = SDKC.fSetDatoDocumento("CTEXTOEXTRA1", TE1);
                    SDKC.lError = SDKC.fSetDatoDocumento("CTEXTOEXTRA2", TE2);
                    SDKC.lError = SDKC.fSetDatoDocumento("CTEXTOEXTRA3", TE3);
                    SDKC.lError = SDKC.fSetDatoDocumento("CFECHAEXTRA", FE);
                    SDKC.lError = SDKC.fSetDatoDocumento("CIMPORTEEXTRA1", IE1);
                    SDKC.lError = SDKC.fSetDatoDocumento("CIMPORTEEXTRA2", IE2);
                    SDKC.lError = SDKC.fSetDatoDocumento("CIMPORTEEXTRA3", IE3);
                    SDKC.lError = SDKC.fSetDatoDocumento("CIMPORTEEXTRA4", IE4);
                    // Stores the tipoMoneda text itself, such as "PESOS", in the currency field.
                    SDKC.lError = SDKC.fSetDatoDocumento("CNUMEROMONEDA", tipoMoneda);
                    SDKC.lError = SDKC.fSetDatoDocumento("CAMPO_DOCUMENTO", "VALOR_DOCUMENTO");
                    SDKC.lError = SDKC.fSetDatoDocumento("CFECHAPROXIMAENTREGA", fechaEntrega);

                    SDKC.lError = SDKC.fGuardaDocumento();
                    if (SDKC.lError != 0)
                    {
                        idDocCom = 0;
                        SDKC.rError(SDKC.lError);
                    }
                    else
                    {
                        SDKC.lError = SDKC.fDesbloqueaDocumento();
                        if (SDKC.lError != 0)
                            SDKC.rError(SDKC.lError);
                    }
                }
                return SDKC.lError;
            }
            catch (AccessViolationException violacion)
            {
                MessageBox.Show("No se guardó la orden de compra del DLL" + ": " + Environment.NewLine + violacion.Message, "ERROR ORDEN COMPRA", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return SDKC.lError;
            }
            catch (Exception especifica)
            {
                MessageBox.Show("No se guardó la orden de compra del DLL" + ": " + Environment.NewLine + especifica.Message, "ERROR ORDEN COMPRA", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return SDKC.lError;
            }
        }
        /// <summary>
        /// Adds one movement to the given document for each row whose column 0 converts to true,
        /// using column 2 as the product code, 3 as units, 5 as unit cost and 7 as unit number.
        /// Convert.ToBoolean accepts only "True" or "False" text in any casing and throws on
        /// anything else. Errors are reported per row and the loop continues with the next row.
        /// </summary>
        public void doAltaMovimientoCotizacion(int IDDocumento, DataTable dgvDetalleProv)
        {
            int idMov = 0;
            int siguienteMovimiento = 0;
            siguienteMovimiento = siguienteMovimiento + 10;
            SDKC.tMovimiento movCoti;
            for (int i = 0; i < dgvDetalleProv.Rows.Count; i++)
            {
                if (Convert.ToBoolean(dgvDetalleProv.Rows[i][0].ToString()))
                {
                    movCoti = new SDKC.tMovimiento();
                    movCoti.aCodProdSer = dgvDetalleProv.Rows[i][2].ToString();
                    movCoti.aUnidades = Convert.ToDouble(dgvDetalleProv.Rows[i][3].ToString());
                    // Every row goes to warehouse code "1", unlike doAltaMovimientoOrdenCompra,
                    // which takes the warehouse as a parameter.
                    movCoti.aCodAlmacen = "1";
                    movCoti.aReferencia = "";
                    movCoti.aCodClasificacion = "";
                    // idMov is reused across rows and receives each new movement id through ref.
                    SDKC.lError = SDKC.fAltaMovimiento(IDDocumento, ref idMov, ref movCoti);
                    if (SDKC.lError != 0)
                    {
                        SDKC.rError(SDKC.lError);
                    }
                    else
                    {
                        SDKC.lError = SDKC.fEditarMovimiento();
                        SDKC.lError = SDKC.fSetDatoMovimiento("CCOSTOUNITARIO", dgvDetalleProv.Rows[i][5].ToString());
                        SDKC.lError = SDKC.fSetDatoMovimiento("CNUMEROUNIDAD", dgvDetalleProv.Rows[i][7].ToString());
                        SDKC.lError = SDKC.fGuardaMovimiento();
                        if (SDKC.lError != 0)
                        {
                            SDKC.rError(SDKC.lError);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Adds one movement to a purchase-order document and then sets its tax, retention,
        /// discount, reference, cost and delivery-date fields. Only the fAltaMovimiento and
        /// fGuardaMovimiento codes are checked, and nothing is returned.
        /// </summary>
        public void doAltaMovimientoOrdenCompra(int IDDocumento, string codigoProducto, string cantidad, string precioUnitario,
        string subtotal, string importeIVA, string porcentageImp1, string porcentageImp2, string porcentageImp3,
        string retencion1, string montoRetencion1, string retencion2, string montoRetencion2, string desc1,
        string montodescuento, string desc2, string desc3, string desc4, string desc5, string precioUnitarioDolares, string IDUM,
        string fechaEntrega, string observaciones, string codigoAlmacen)
        {
            int idMov = 0;
            int siguienteMovimiento = 0;
            siguienteMovimiento = siguienteMovimiento + 10;
            SDKC.tMovimiento movCoti;

            movCoti = new SDKC.tMovimiento();
            movCoti.aCodProdSer = codigoProducto;
            if (precioUnitario.Trim().Equals(""))
            {
                movCoti.aPrecio = Convert.ToDouble(precioUnitarioDolares);
            }
            else if (precioUnitarioDolares.Trim().Equals(""))
            {
                movCoti.aPrecio = Convert.ToDouble(precioUnitario);
            }
            movCoti.aUnidades = Convert.ToDouble(cantidad);
            movCoti.aCodAlmacen = codigoAlmacen;
            movCoti.aReferencia = "";
            movCoti.aCodClasificacion = "";
            SDKC.lError = SDKC.fAltaMovimiento(IDDocumento, ref idMov, ref movCoti);
            if (SDKC.lError != 0)
            {
                SDKC.rError(SDKC.lError);
            }
            else
            {
                SDKC.lError = SDKC.fEditarMovimiento();
                SDKC.lError = SDKC.fSetDatoMovimiento("CNUMEROUNIDAD", IDUM);
                SDKC.lError = SDKC.fSetDatoMovimiento("CPORCENTAJEIMPUESTO1", porcentageImp1);
                SDKC.lError = SDKC.fSetDatoMovimiento("CPORCENTAJEIMPUESTO2", porcentageImp2);
                SDKC.lError = SDKC.fSetDatoMovimiento("CPORCENTAJEIMPUESTO3", porcentageImp3);
                SDKC.lError = SDKC.fSetDatoMovimiento("CPORCENTAJERETENCION1", retencion1);
                SDKC.lError = SDKC.fSetDatoMovimiento("CPORCENTAJERETENCION2", retencion2);
                SDKC.lError = SDKC.fSetDatoMovimiento("CPORCENTAJEDESCUENTO1", desc1);
                SDKC.lError = SDKC.fSetDatoMovimiento("CPORCENTAJEDESCUENTO2", desc2);
                SDKC.lError = SDKC.fSetDatoMovimiento("CPORCENTAJEDESCUENTO3", desc3);
                SDKC.lError = SDKC.fSetDatoMovimiento("CPORCENTAJEDESCUENTO4", desc4);
                SDKC.lError = SDKC.fSetDatoMovimiento("CPORCENTAJEDESCUENTO5", desc5);

                // The observaciones argument is stored in the movement's reference field.
                SDKC.lError = SDKC.fSetDatoMovimiento("CREFERENCIA", observaciones);
                // Uses the same rule as the price choice above, so the unit cost stored matches
                // whichever price went into aPrecio.
                if (precioUnitario.Trim().Equals(""))
                {
                    SDKC.lError = SDKC.fSetDatoMovimiento("CCOSTOUNITARIO", precioUnitarioDolares);
                }
                else if (precioUnitarioDolares.Trim().Equals(""))
                {
                    SDKC.lError = SDKC.fSetDatoMovimiento("CCOSTOUNITARIO", precioUnitario);
                }
                SDKC.lError = SDKC.fSetDatoMovimiento("CFECHAENTREGARECEPCION", fechaEntrega);

                SDKC.lError = SDKC.fGuardaMovimiento();

                if (SDKC.lError != 0)
                {
                    SDKC.rError(SDKC.lError);
                }
            }
        }

        #endregion
    }
}
