/*
 * Login window for the budgeting system. It lists the databases on the configured SQL Server as
 * companies and runs a chain of checks on the chosen one before it opens the main menu. On load it
 * checks the saved access settings, reads every database name from master and binds them to the
 * grid. Accepting a row, by button, double-click or Enter, opens a connection to that company and
 * may first offer license entry and database creation. It then requires hayLicencia,
 * validarVersion and actualizarTablas to succeed in that order before validarAcceso checks the
 * credentials, applies the Permisos codes to frmMenuPrincipal's menu items, shows that menu and
 * disposes this form. The fields idUsuario, formatoFecha and empresaSeleccionada are filled during
 * acceptance and passed on to the forms opened afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    public partial class frmAccesoSistema : Form
    {
        #region Declaraciones
        //Declaramos una variable que guardara el id del usuario que inicie sesion
        int idUsuario;
        /// <summary>
        /// Date format read from the company database in validarAcceso and handed to the
        /// frmMenuPrincipal constructor.
        /// </summary>
        string formatoFecha;
        /// <summary>
        /// Database name of the selected company: the last backslash-separated segment of the row's
        /// Conexión cell. Every connection opened after selection targets it, and it is passed to
        /// the password and menu forms.
        /// </summary>
        string empresaSeleccionada;

        /// <summary>
        /// Shared connection helper. btnAceptar_Click calls setParametrosConexionEmpresa on it
        /// before any connection to the company database is opened.
        /// </summary>
        clsFuncionesConexionSQL objFuncionesConexionSQL = new clsFuncionesConexionSQL();
        clsFunciones objFunciones = new clsFunciones();
        clsFuncionesEncriptado objEncriptar = new clsFuncionesEncriptado();
        /// <summary>
        /// Permissions table loaded in validarAcceso; only its first row is read.
        /// </summary>
        DataTable Permisos;
        /// <summary>
        /// Source table of the company grid. The key handlers check it, so Enter and type-to-filter
        /// do nothing while it is null or has no rows.
        /// </summary>
        DataTable empresasCom;
        /// <summary>
        /// Replaced by empresasCom.DefaultView on the first key press; the type-to-filter RowFilter
        /// lives on that view.
        /// </summary>
        DataView dv = new DataView();        
        #endregion

        /// <summary>
        /// About window created once in the constructor. It serves both the logo click and the
        /// version check in validarVersion, so it must exist before any company is accepted.
        /// </summary>
        frmAcerdaDe ventAcercaDe;
        public frmAccesoSistema()
        {
            InitializeComponent();
            // Runs after InitializeComponent so these window settings override the designer
            // values.
            configVentana();
            ventAcercaDe = new frmAcerdaDe();
        }

        private void frmAccesoSistema_Load(object sender, EventArgs e)
        {
            // Grid behaviour is set before any data is bound.
            configDGV();
            // The company list is loaded only when the access file exists and the saved connection
            // verifies. Otherwise the grid stays unbound and empresasCom stays null, which also
            // disables the key handlers.
            if (VerificarArchivoAcceso())
            {
                // Connects to master because sys.databases there lists every database on the
                // server.
                SqlConnection Conx = objFuncionesConexionSQL.doConexionArchivoAcceso("master");
                clsFunciones objRecuperarDato = new clsFunciones();
                // Selects the same name column twice under two aliases. Empresa is shown and
                // filtered on; Conexión is read by btnAceptar_Click as the connection value. A
                // database named Ventas shows Ventas in both columns.
                empresasCom = objRecuperarDato.getSelectQueryBusquedaGrid("sys.databases", "name AS Empresa, name AS Conexión", "", Conx);
                objFuncionesConexionSQL.doCerrarConexionSQL(Conx);

                // A null or empty result falls back to an empty table with the same two columns.
                // This keeps the Columns[0] and Columns[1] lines below from failing, and the key
                // handlers then see zero rows.
                if (empresasCom != null && empresasCom.Rows.Count > 0)
                {
                    dgvEmpresas.DataSource = empresasCom;
                }
                else
                {
                    empresasCom = new DataTable();
                    empresasCom.Columns.Add("Empresa");
                    empresasCom.Columns.Add("Conexión");
                    dgvEmpresas.DataSource = empresasCom;
                }
                dgvEmpresas.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10, System.Drawing.FontStyle.Bold);
                // Both columns get Fill, so they split the grid width between them.
                dgvEmpresas.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dgvEmpresas.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
        }
        #region Metodos
        //Configuración de ventana
        public void configVentana()
        {
            MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Location = Screen.PrimaryScreen.WorkingArea.Location;

            // A fixed single border plus the disabled maximize box keeps the login window at its
            // designed size.
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
        }
        //Configuración de DataGridView
        public void configDGV()
        {
            //Propiedades DataGridView
            dgvEmpresas.ReadOnly = true;
            // No row headers, no placeholder new row, full-row single selection. Rows.Count then
            // counts only real companies, and CurrentCell.RowIndex in btnAceptar_Click names
            // exactly one company.
            dgvEmpresas.RowHeadersVisible = false;
            dgvEmpresas.AllowUserToAddRows = false;
            dgvEmpresas.BackgroundColor = Color.White;
            dgvEmpresas.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvEmpresas.MultiSelect = false;
        }
        #endregion

        //Cancelar
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // Application.Exit closes every open form, so cancelling here ends the program.
            Application.Exit();
        }
        /// <summary>
        /// Returns true only when Conexiones/AccesoConexionSQL.txt exists beside the executable and
        /// VerificarAccesoConexion succeeds. Every other case shows the setup message and opens
        /// FrmConfiguracionAcceso modally, but still returns false even if settings are saved
        /// there. The company list therefore stays empty for this run of the window.
        /// </summary>
        private Boolean VerificarArchivoAcceso()
        {
            Boolean conexionValida = false;
            // The path is built from the executable's folder, not from the current working
            // directory.
            String path = Path.GetDirectoryName(Application.ExecutablePath) + "/Conexiones/AccesoConexionSQL.txt";
            if (System.IO.File.Exists(path))
            {
                if (!objFuncionesConexionSQL.VerificarAccesoConexion())
                {
                    MessageBox.Show("Debe configurar el acceso al servidor (donde se encuentra la base de datos). Los datos requeridos se los debe de proporcionar el área de Informática." + Environment.NewLine + "Ingrese el login y password que le proporcionaron, teclee en Probar Conexión  y despúes en Guardar.", "Acceso al Sistema", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    FrmConfiguracionAcceso formConfiguracionAcceso = new FrmConfiguracionAcceso(false);
                    formConfiguracionAcceso.ShowDialog();
                }
                else
                {
                    conexionValida = true;
                }
            }
            else
            {
                MessageBox.Show("Debe configurar el acceso al servidor (donde se encuentra la base de datos). Los datos requeridos se los debe de proporcionar el área de Informática." + Environment.NewLine + "Ingrese el login y password que le proporcionaron, teclee en Probar Conexión  y despúes en Guardar.", "Acceso al Sistema", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                FrmConfiguracionAcceso formConfiguracionAcceso = new FrmConfiguracionAcceso(false);
                formConfiguracionAcceso.ShowDialog();
            }
            return conexionValida;
        }
        private void ValidarLicencia()
        {
            ClsMetodos objMetodos = new ClsMetodos();
            if (objMetodos.SELECTSinLicenciaLicenciaVencida().Equals("No"))
            {
                DialogResult result = MessageBox.Show("Aún no ha ingresado ningún número de licencia para comenzar a usar este producto. ¿Desea ingresar ahora el número de licencia? Seleccione No si desea ingresar un número de licencia más adelante.", "Acceso al Sistema", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    FrmLicencia frmLicencia = new FrmLicencia(true, true, false);
                    frmLicencia.ShowDialog();
                }
                if (result == DialogResult.No)
                {
                    MessageBox.Show("El producto funcionará únicamente durante 30 días." + Environment.NewLine + "Si ya ingresó un número de licencia y necesita cambiarlo, lo puede hacer a través de: Ayuda - Licencia." + Environment.NewLine + "Si la licencia que ingresó está vencida, comuníquese con el área de ventas para comprar la licencia y actualizar la versión a la última.", "Acceso al Sistema", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    Application.ExitThread();
                }
            }
            else
            {
                if (objMetodos.SELECTSinLicenciaLicenciaVencida().Equals("Vencida") == true)
                {
                    DialogResult result2 = MessageBox.Show("La licencia por tiempo, ha finalizado por lo tanto debe de ingresa una licencia ilimitada. ¿Desea ingresar ahora el número de licencia? Seleccione No si desea ingresar un número de licencia más adelante.", "Acceso al Sistema", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result2 == DialogResult.Yes)
                    {
                        FrmLicencia frmLicencia = new FrmLicencia(true, true, false);
                        frmLicencia.ShowDialog();
                    }
                }
            }

        }
        /// <summary>
        /// Decides whether the company database may be used. It reads the company name from
        /// empresas and every row of Licencias, decrypts each license and splits it on '|'. A row
        /// counts only if it has 8 fields and field 1 equals the fixed type code; it matches only
        /// if field 0 equals the company name. The first matching row's field 6 is the expiry date.
        /// Each failing outcome shows a Yes/No prompt. A Yes opens FrmLicencia, and that form's
        /// answer replaces the result.
        /// </summary>
        public Boolean hayLicencia(String bdEmpresa)
        {
            // Starts true and is cleared only on failing paths, so a successful match leaves it
            // true.
            Boolean result = true;
            Boolean hayLic = false;
            Boolean licEncontrada = false;
            Boolean validarCiclo = true;
            string license = "";
            int idEmpresa = 0;
            // A new DialogResult is None, so the license form at the end opens only after one of
            // the prompts was answered Yes.
            DialogResult msg = new DialogResult();

            SqlConnection Conx = objFuncionesConexionSQL.doConexionArchivoAcceso(bdEmpresa);

            //valida si existe la tabla de licencias
            int existe = objFunciones.getSelectQueryInt("dbo.sysobjects", "Count(*)", "", Conx);

            //Si no existe tabla
            if (existe == 0)
            {
                msg = MessageBox.Show("No se encontró ninguna licencia para la empresa seleccionada." + Environment.NewLine + "¿ Desea ingresar un número de licencia ?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                // Marked false, but a Yes to this prompt can still turn the result true through
                // FrmLicencia below.
                result = false;
            }
            else //Si existe la tabla
            {
                // Buscamos el nombre de la empresa, para comprarla con en nombre de la licencia registrada.
                string empresa = objFunciones.getSelectQueryString("empresas", "nombre", "", Conx);

                //Recupera el formato de fecha de la cultura actual del equipo
                string format = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;

                //quitamos los espacios al nombre de la empresa
                empresa = empresa.Trim();

                //Recuperamos los datos de las licencias registradas
                DataTable DtRes = objFunciones.getSelectQueryBusquedaGrid("Licencias", "id, licencia", "", Conx);

                // A null result skips the loop, so hayLic stays false and the "license not valid"
                // prompt follows.
                if (DtRes != null)
                {
                    foreach (DataRow tbRes in DtRes.Rows)
                    {
                        // Cleared after the first license matching this company. Later rows are
                        // still enumerated but no longer examined, so the first match wins.
                        if (validarCiclo)
                        {
                            //recuperamos el valor que necesito
                            idEmpresa = int.Parse(tbRes[0].ToString());
                            // The stored license text is trimmed before decryption.
                            license = tbRes[1].ToString().Trim();

                            string keyLicencia = "";

                            // DECRYPT THE STRING
                            try
                            {
                                // If any row fails to decrypt, the method returns false at once
                                // with a plain message and offers no license form.
                                keyLicencia = ClsStringCipher.Decrypt(license, "LICENSE_KEY_PLACEHOLDER");
                            }
                            catch (Exception)
                            {
                                license = "";
                                MessageBox.Show("No se encontró ninguna licencia para la empresa seleccionada.");
                                return false;
                            }
                            //Delimitamos la cadena en donde encuentre el caracter '|'
                            string[] decLicencia = keyLicencia.Split('|');

                            if (decLicencia.Length.Equals(8))
                            {
                                string empresa1 = decLicencia[0].Trim();
                                string tipoClave = decLicencia[1].Trim();

                                // Only rows with this type code set hayLic, so rows of another
                                // type count as if absent.
                                if (tipoClave.Equals("22HB"))
                                {
                                    hayLic = true;
                                    // Exact, case-sensitive match of the trimmed company name
                                    // against the trimmed license field.
                                    if (empresa.Equals(empresa1))
                                    {
                                        licEncontrada = true;
                                        validarCiclo = false;

                                        //Se recupera la fecha de licencia, de la info desencriptada
                                        string fechaLic = decLicencia[6].Trim();

                                        //Primero, validamos el formato de la cultura actual
                                        if (format != "dd/MM/yyyy" && format != "d/MM/yyyy")
                                        {
                                            fechaLic = fechaLic.Replace('/', '-');
                                            String[] cad = fechaLic.Split('-');
                                            fechaLic = cad[1] + "-" + cad[0] + "-" + cad[2];
                                        }
                                        //hacemos un cast a fecha 
                                        DateTime fechalicencia = Convert.ToDateTime(fechaLic);

                                        //Comparamos la fecha de licencia, con la fecha actual
                                        if (fechalicencia >= DateTime.Now.Date)
                                        {
                                            objFuncionesConexionSQL.doCerrarConexionSQL(Conx);
                                            result = true;
                                        }
                                        else
                                        {
                                            msg = MessageBox.Show("La licencia encontrada caducó." + Environment.NewLine + "¿Desea ingresar un número de licencia vigente?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                            result = false;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // No row had 8 fields with the type code, which covers an empty Licencias table
                // and a null result.
                if (!hayLic)
                {
                    msg = MessageBox.Show("La licencia existente no es válida." + Environment.NewLine + "¿ Desea ingresar un número de licencia ?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    license = "";
                    result = false;
                }
                // At least one valid-type license exists, but none names this company.
                if (hayLic && !licEncontrada)
                {
                    msg = MessageBox.Show("No se encontró ninguna licencia para la empresa seleccionada." + Environment.NewLine + "¿ Desea ingresar un número de licencia ?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    license = "";
                    result = false;
                }
            }
            // The connection is closed before any license form is shown.
            objFuncionesConexionSQL.doCerrarConexionSQL(Conx);

            // Reached only after a Yes. FrmLicencia returning No makes the result false; any other
            // dialog result makes it true.
            if (msg == DialogResult.Yes)
            {
                FrmLicencia frmLicencia = new FrmLicencia(true, true, false);

                if (frmLicencia.ShowDialog() == DialogResult.No)
                {
                    result = false;
                }
                else
                {
                    result = true;
                }
            }
            return result;
        }
        /// <summary>
        /// Checks the company database version. A "-1" result from the count query is accepted as
        /// valid without further checks. Otherwise the Version value from ModuleVersionHistory goes
        /// to the About window's check, whose true return means the version is not acceptable,
        /// hence the negation.
        /// </summary>
        public Boolean validarVersion(String bdEmpresa)
        {
            Boolean valido = false;
            String version = "";
            SqlConnection Conx = objFuncionesConexionSQL.doConexionArchivoAcceso(bdEmpresa);
            version = objFunciones.getSelectQueryStringA("SELECT Count(*) FROM ModuleVersionHistory", Conx);
            if (version.Equals("-1") == true)
            {
                valido = true;
            }
            else
            {
                version = objFunciones.getSelectQueryString("ModuleVersionHistory", "Version", "", Conx);
                // validarVersionConMensaje returning true rejects the login, so the value is
                // inverted.
                valido = !ventAcercaDe.validarVersionConMensaje(version);
            }
            objFuncionesConexionSQL.doCerrarConexionSQL(Conx);
            return valido;
        }
        /// <summary>
        /// Opens a connection to the company database just for the schema update.
        /// ActualizarBaseDatos2's boolean decides whether the login continues.
        /// </summary>
        public Boolean actualizarTablas(String bdEmpresa)
        {
            Boolean resultado = false;
            SqlConnection Conx = objFuncionesConexionSQL.doConexionArchivoAcceso(bdEmpresa);
            ClsBaseDatos ClsBD = new ClsBaseDatos();
            resultado = ClsBD.ActualizarBaseDatos2(Conx);
            objFuncionesConexionSQL.doCerrarConexionSQL(Conx);
            return resultado;
        }
        //Método del Boton Aceptar
        private void btnAceptar_Click(object sender, EventArgs e)
        {
            // Acceptance needs at least one company row and a current row.
            if (dgvEmpresas.Rows.Count > 0)
            {
                if (dgvEmpresas.CurrentCell.RowIndex != -1)
                {
                    bool continuar = true;
                    // Reads the Conexión column (index 1). Only the text after the last backslash
                    // is kept as the database name, so "SERVIDOR\Ventas" gives "Ventas" and a
                    // plain "Ventas" stays whole.
                    string empresaConexion = dgvEmpresas.Rows[dgvEmpresas.CurrentCell.RowIndex].Cells[1].Value.ToString();
                    string[] vecEmpresa = empresaConexion.Split('\\');
                    empresaSeleccionada = vecEmpresa[vecEmpresa.Length - 1];

                    // Connection parameters for the chosen company are set before its connection
                    // is opened on the next line.
                    objFuncionesConexionSQL.setParametrosConexionEmpresa(empresaSeleccionada, empresaConexion);
                    // This connection is reused by validarAcceso for the credential, format, title
                    // and permission queries.
                    SqlConnection Conx = objFuncionesConexionSQL.doConexionArchivoAcceso(empresaSeleccionada);
                    clsFunciones objRecuperarDato = new clsFunciones();

                    // A missing usuarios table marks the database as not set up, and the normal
                    // checks are held back until the branch below allows them.
                    bool existeTabla = objRecuperarDato.existeTabla("usuarios", Conx);
                    if (!existeTabla)
                    {
                        continuar = false;
                        // Answering No to this prompt leaves continuar false and stops the login.
                        // Answering Yes opens FrmLicencia, told which of the two tables exist, and
                        // only a result other than No lets the login go on.
                        if (MessageBox.Show("La licencia existente no es válida." + Environment.NewLine + "¿ Desea ingresar un número de licencia ?", "Acceso al Sistema", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            bool existeTablaLic = objRecuperarDato.existeTabla("Licencias", Conx);
                            FrmLicencia frmLicencia = new FrmLicencia(existeTabla, existeTablaLic, false);
                            if (frmLicencia.ShowDialog() == DialogResult.No)
                            {
                                MessageBox.Show("No es posible crear una nueva identidad, a NO ser que ingrese una nueva licencia." + Environment.NewLine + "O deberá cambiar de empresa.", "Acceso al Sistema");
                                continuar = false;
                            }
                            else
                            {
                                continuar = true;
                            }
                        }

                        if (continuar)
                        {
                            // Declining database creation still lets the login continue with the
                            // license checks, because continuar is already true here.
                            if (MessageBox.Show("¿ Desea crear una nueva Base de Datos para la empresa seleccionada ?", "Acceso al Sistema", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                ClsBaseDatos ClsBD = new ClsBaseDatos();
                                ClsBD.CrearBaseDatos(empresaSeleccionada);
                                continuar = true;
                            }
                        }
                    }

                    // The checks run in a fixed order: license, version, schema update,
                    // credentials. A failing license or version check stops silently at this
                    // level, since those methods show their own messages.
                    if (continuar)
                    {
                        //Validamos que exista una licencia, para operar el sistema
                        if (hayLicencia(empresaSeleccionada))
                        {
                            if (validarVersion(empresaSeleccionada))
                            {
                                if (actualizarTablas(empresaSeleccionada))
                                {
                                    // Passes the open company connection and helper so the
                                    // credential and permission queries use the same database.
                                    validarAcceso(Conx, objRecuperarDato);
                                }
                                else
                                {
                                    MessageBox.Show("Aún no es actualizada la base de datos, espere un momento.", "Acceso al Sistema", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                            }
                        }
                    }
                }
            }
        }

        //Acceso del usuario, una vez validadas la licencia, la versión y las tablas de la empresa seleccionada
        private void validarAcceso(SqlConnection Conx, clsFunciones objRecuperarDato)
        {
                                    #region validandoAcceso
                                    //Al iniciar el sistema, buscamos que el usuario y contraseña sean correctos. Regresamos el ID del usuario

                                    idUsuario = objRecuperarDato.doObtenerUsuario(txtUsuario.Text, txtPassword.Text, Conx);

                                    // Read before the credential check, so it is fetched even when
                                    // the login then fails.
                                    formatoFecha = objRecuperarDato.doObtenerFormatoFecha(Conx);

                                    //Validamos si el Id del usuario, es "0", quiere decir que el usuario y contraseña que proporcionaron
                                    //son incorrectos. Entonces, mostramos un mesaje enindicandolo
                                    if (idUsuario == 0)
                                    {
                                        MessageBox.Show("El nombre de usuario o la contraseña, es incorrecta.", "Acceso al Sistema", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    }
                                    else//si todo salio bien, se abre la ventana MENU, pasando el id del usuario
                                    {

                                        // When the change-password box is ticked, the password
                                        // dialog runs modally after a successful login and before
                                        // the menu is built.
                                        if (chkModiPass.Checked)
                                        {
                                            frmModPass forModPass = new frmModPass(empresaSeleccionada, idUsuario);
                                            forModPass.ShowDialog();
                                        }

                                        // The window title comes from the Empresas table. The
                                        // refresh and notice flags come from the connection
                                        // helper; all three go into the menu constructor.
                                        String titulo = objRecuperarDato.getSelectQueryString("Empresas", "Empresa", "", Conx);
                                        bool refrescar = objFuncionesConexionSQL.getRefresh();
                                        bool aviso = objFuncionesConexionSQL.getAviso();
                                        Metodos.ClsBaseDatosSistema objBD = new Metodos.ClsBaseDatosSistema();
                                        // Prepares the system environment for the selected company
                                        // before the menu form is created.
                                        objBD.CREATE_EntornoSistema(empresaSeleccionada);
                                        // The menu is built here but shown only after the
                                        // permission loop has set its items.
                                        frmMenuPrincipal frmMenu = new frmMenuPrincipal(idUsuario, formatoFecha, empresaSeleccionada, "", titulo, refrescar, aviso);
                                        //Validamos los permisos de usuario y habilitamos o deshabilitamos los TSM'S
                                        bool menuCatalogos = false;
                                        bool menuModulos = false;
                                        bool menuConfig = false;
                                        bool cotizacion = false;

                                        // The user data is set both before the permission loop and
                                        // again just before showing the menu.
                                        frmMenu.setDatosUsuario(txtUsuario.Text, idUsuario);

                                        // Permission row for this user, filtered by IDUsuario.
                                        Permisos = objRecuperarDato.getSelectQueryBusquedaGrid("Permisos", "*", "IDUsuario = " + idUsuario.ToString(), Conx);


                                        // Each column holds pipe-separated codes by position. "-1"
                                        // hides the matching item and "-2" shows it. Columns not
                                        // named in the switch are ignored. Example: a Usuario
                                        // value of "-2|-1|-2|-1|0|-2" shows users, providers and
                                        // classifications, hides departments and products, and
                                        // makes the catalog menu visible.
                                        for (int i = 0; i < Permisos.Columns.Count; i++)
                                        {

                                            // Only the first returned row is read, and each value
                                            // is split into its positional codes.
                                            String[] valores = Permisos.Rows[0][i].ToString().Split('|');

                                            switch (Permisos.Columns[i].ColumnName)
                                            {
                                                // Usuario reads positions 0 to 3 and 5; position 4
                                                // is not consulted. A code other than -1 or -2
                                                // leaves that item at its designer visibility but
                                                // does not count toward the catalog menu.
                                                case "Usuario":
                                                    if (valores[0] == "-1")
                                                        frmMenu.usuariosToolStripMenuItem1.Visible = false;
                                                    if (valores[0] == "-2")
                                                    {
                                                        frmMenu.usuariosToolStripMenuItem1.Visible = true;
                                                        menuCatalogos = true;
                                                    }

                                                    if (valores[1] == "-1")
                                                        frmMenu.departamentosToolStripMenuItem1.Visible = false;
                                                    if (valores[1] == "-2")
                                                    {
                                                        frmMenu.departamentosToolStripMenuItem1.Visible = true;
                                                        menuCatalogos = true;
                                                    }

                                                    if (valores[2] == "-1")
                                                        frmMenu.proveedoresToolStripMenuItem1.Visible = false;
                                                    if (valores[2] == "-2")
                                                    {
                                                        frmMenu.proveedoresToolStripMenuItem1.Visible = true;
                                                        menuCatalogos = true;
                                                    }

                                                    if (valores[3] == "-1")
                                                        frmMenu.productosToolStripMenuItem1.Visible = false;
                                                    if (valores[3] == "-2")
                                                    {
                                                        frmMenu.productosToolStripMenuItem1.Visible = true;
                                                        menuCatalogos = true;
                                                    }

                                                    if (valores[5] == "-1")
                                                        frmMenu.tsmiClasificaciones.Visible = false;
                                                    if (valores[5] == "-2")
                                                    {
                                                        frmMenu.tsmiClasificaciones.Visible = true;
                                                        menuCatalogos = true;
                                                    }

                                                    if (menuCatalogos)
                                                        frmMenu.catálogosToolStripMenuItem.Visible = true;
                                                    else
                                                        frmMenu.catálogosToolStripMenuItem.Visible = false;

                                                    break;
                                                // Procesos needs at least ten positions. Position 0
                                                // only grants the modules menu. Positions 1 to 4 use
                                                // the -1/-2 rule. Positions 5 to 9 show their item
                                                // only on "-2" and hide it for anything else.
                                                // Positions 2 and 5 also decide whether the
                                                // quotations parent menu is shown.
                                                case "Procesos":
                                                    if (valores[0] == "-2")//Solicitudes
                                                    {
                                                        menuModulos = true;
                                                    }

                                                    if (valores[1] == "-1")
                                                        frmMenu.solicitudesToolStripMenuItem.Visible = false;
                                                    if (valores[1] == "-2")
                                                    {
                                                        frmMenu.solicitudesToolStripMenuItem.Visible = true;
                                                        menuModulos = true;
                                                    }


                                                    if (valores[2] == "-1")
                                                        frmMenu.envíoDeCotizacionesToolStripMenuItem.Visible = false;
                                                    if (valores[2] == "-2")
                                                    {
                                                        frmMenu.envíoDeCotizacionesToolStripMenuItem.Visible = true;
                                                        menuModulos = true;
                                                        cotizacion = true;
                                                    }

                                                    if (valores[3] == "-1")
                                                        frmMenu.tsmiOrdenesCompra.Visible = false;
                                                    if (valores[3] == "-2")
                                                    {
                                                        frmMenu.tsmiOrdenesCompra.Visible = true;
                                                        menuModulos = true;
                                                    }

                                                    if (valores[4] == "-1")
                                                        frmMenu.consultaDeSolicitudesToolStripMenuItem.Visible = false;
                                                    if (valores[4] == "-2")
                                                    {
                                                        frmMenu.consultaDeSolicitudesToolStripMenuItem.Visible = true;
                                                        menuModulos = true;
                                                    }

                                                    if (valores[5] == "-2")
                                                    {
                                                        frmMenu.capturaDeCotizacionesToolStripMenuItem1.Visible = true;
                                                        menuModulos = true;
                                                        cotizacion = true;
                                                    }
                                                    else
                                                    {
                                                        frmMenu.capturaDeCotizacionesToolStripMenuItem1.Visible = false;
                                                    }
                                                    if (valores[6] == "-2")
                                                    {
                                                        frmMenu.tsmiOtrosReportes.Visible = true;
                                                    }
                                                    else
                                                    {
                                                        frmMenu.tsmiOtrosReportes.Visible = false;
                                                    }
                                                    if (valores[7] == "-2")
                                                    {
                                                        frmMenu.tsmiCancelarLineaDeOC.Visible = true;
                                                    }
                                                    else
                                                    {
                                                        frmMenu.tsmiCancelarLineaDeOC.Visible = false;
                                                    }

                                                    //validad Eliminar cot
                                                    if (valores[8] == "-2")
                                                    {
                                                        frmMenu.tsmiEliminarCot.Visible = true;
                                                    }
                                                    else
                                                    {
                                                        frmMenu.tsmiEliminarCot.Visible = false;
                                                    }
                                                    //Existencias de Solicitudes
                                                    if (valores[9] == "-2")
                                                    {
                                                        frmMenu.tsmiExistSol.Visible = true;
                                                    }
                                                    else
                                                    {
                                                        frmMenu.tsmiExistSol.Visible = false;
                                                    }

                                                    if (cotizacion)
                                                        frmMenu.cotizacionesToolStripMenuItem2.Visible = true;
                                                    else
                                                        frmMenu.cotizacionesToolStripMenuItem2.Visible = false;

                                                    if (menuModulos)
                                                        frmMenu.módulosToolStripMenuItem.Visible = true;
                                                    else
                                                        frmMenu.módulosToolStripMenuItem.Visible = false;

                                                    break;
                                                // Otros reads only position 1, and only to hide the
                                                // exchange-rate item.
                                                case "Otros":
                                                    if (valores[1] == "-1")
                                                        frmMenu.tsmiTipoDeCambio.Visible = false;

                                                    break;

                                                // Configuraciones positions 0 and 1 only grant the
                                                // parent menu. Positions 2 and 3 follow the -1/-2
                                                // rule. Position 4 shows advanced options for any
                                                // value other than "-1".
                                                case "Configuraciones":

                                                    if (valores[0] == "-2")
                                                    {
                                                        menuConfig = true;
                                                    }

                                                    if (valores[1] == "-2")
                                                    {
                                                        menuConfig = true;
                                                    }

                                                    if (valores[2] == "-1")
                                                    {
                                                        frmMenu.firmasDeAutorizaciónToolStripMenuItem1.Visible = false;
                                                    }
                                                    if (valores[2] == "-2")
                                                    {
                                                        frmMenu.firmasDeAutorizaciónToolStripMenuItem1.Visible = true;
                                                        menuConfig = true;
                                                    }

                                                    if (valores[3] == "-1")
                                                    {
                                                        frmMenu.tsmiMontos.Visible = false;

                                                    }
                                                    if (valores[3] == "-2")
                                                    {
                                                        frmMenu.tsmiMontos.Visible = true;
                                                        menuConfig = true;
                                                    }

                                                    if (valores[4] == "-1")
                                                    {
                                                        frmMenu.tsmiOpcionesAvanzadas.Visible = false;
                                                    }
                                                    else
                                                    {
                                                        frmMenu.tsmiOpcionesAvanzadas.Visible = true;
                                                        menuConfig = true;
                                                    }


                                                    if (menuConfig)
                                                    {
                                                        frmMenu.configuracionesToolStripMenuItem.Visible = true;
                                                    }
                                                    else
                                                    {
                                                        frmMenu.configuracionesToolStripMenuItem.Visible = false;
                                                    }
                                                    break;

                                                // Movimientos can only hide items. Position 0 at
                                                // "-1" hides the budgets menu and both of its
                                                // children; otherwise positions 1 and 2 can hide the
                                                // add and modify items one by one.
                                                case "Movimientos":
                                                    if (valores[0] == "-1")
                                                    {
                                                        frmMenu.tsmiPresupuestos.Visible = false;
                                                        frmMenu.tsmiAgregarPresupuesto.Visible = false;
                                                        frmMenu.tsmiModificarPresupuesto.Visible = false;
                                                    }
                                                    else
                                                    {

                                                        if (valores[1] == "-1")
                                                        {
                                                            frmMenu.tsmiAgregarPresupuesto.Visible = false;

                                                        }

                                                        if (valores[2] == "-1")
                                                        {
                                                            frmMenu.tsmiModificarPresupuesto.Visible = false;
                                                        }
                                                    }
                                                    break;
                                                // Acts only while the budgets item reads as not
                                                // visible at this point, as when Movimientos hid it.
                                                // A "-2" in position 0 then shows budgets, and
                                                // project budgets as well when position 1 or 2 is
                                                // "-2"; any other position 0 hides project budgets.
                                                case "MenuPresyProy":
                                                    if (!frmMenu.tsmiPresupuestos.Visible)
                                                    {
                                                        if (valores[0] == "-2")
                                                        {
                                                            frmMenu.tsmiPresupuestos.Visible = true;
                                                            if (valores[1] == "-2" || valores[2] == "-2")
                                                            {
                                                                frmMenu.tsmiPresProyectos.Visible = true;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            frmMenu.tsmiPresProyectos.Visible = false;
                                                        }
                                                    }

                                                    break;
                                                // Same shape as MenuPresyProy, but both inner
                                                // branches set the same classification item, so
                                                // position 0 alone decides it.
                                                case "presyproyClas":
                                                    if (!frmMenu.tsmiPresProyClas.Visible)
                                                    {
                                                        if (valores[0] == "-2")
                                                        {
                                                            frmMenu.tsmiPresProyClas.Visible = true;
                                                            if (valores[1] == "-2" || valores[2] == "-2")
                                                            {
                                                                frmMenu.tsmiPresProyClas.Visible = true;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            frmMenu.tsmiPresProyClas.Visible = false;
                                                        }
                                                    }
                                                    break;
                                                // presEjercido is compared as a whole value, not
                                                // split. Only exactly "-2" shows the item. Anything
                                                // else hides it and also removes the tpPresupuestoE
                                                // page from lblCantidadSA.
                                                case "presEjercido":
                                                    if (Permisos.Rows[0][i].ToString().Equals("-2"))
                                                    {
                                                        frmMenu.tsmiPresupuestoEjercido.Visible = true;
                                                    }
                                                    else
                                                    {
                                                        frmMenu.tsmiPresupuestoEjercido.Visible = false;
                                                        frmMenu.lblCantidadSA.TabPages.Remove(frmMenu.tpPresupuestoE);
                                                    }
                                                    break;

                                            }
                                        }

                                        //Mandamos datos a el frmMenuPrincipal
                                        frmMenu.setDatosUsuario(txtUsuario.Text, idUsuario);
                                        // The configured menu is shown, then this login form is
                                        // disposed.
                                        frmMenu.Show();
                                        this.Dispose();
                                        #endregion
                                    }
        }

        private void frmAccesoSistema_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Closing the login window ends this thread's message loop; any exception here is
                // reported with its text in a message.
                Application.ExitThread();
            }
            catch (Exception ee)
            {
                MessageBox.Show("Ocurrió un error al cerrar la aplicación; sin embargo se cerrará el formulario, error: " + ee, "Acceso al Sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the access settings modally. The company grid is not reloaded when this form
        /// closes.
        /// </summary>
        private void btnConfiguracionA_Click(object sender, EventArgs e)
        {
            FrmConfiguracionAcceso formConfiguracionAcceso = new FrmConfiguracionAcceso(false);
            formConfiguracionAcceso.ShowDialog();
        }

        private void dgvEmpresas_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on a data row (RowIndex above -1, so not the header) acts like
            // pressing Aceptar.
            if (dgvEmpresas.Rows.Count > 0 && e.RowIndex > -1)
            {
                btnAceptar.PerformClick();
            }
        }

        private void dgvEmpresas_KeyDown(object sender, KeyEventArgs e)
        {
            if (empresasCom != null && empresasCom.Rows.Count > 0)
            {
                // Enter on the grid accepts the current company, but only when the company table
                // has rows.
                if (e.KeyCode == Keys.Return)
                {
                    btnAceptar.PerformClick();
                }
            }
        }

        private void pbLogoInicio_Click(object sender, EventArgs e)
        {
            ventAcercaDe.ShowDialog();
        }

        /// <summary>
        /// Type-to-filter on the company grid. A letter, digit or underscore keeps only companies
        /// whose name contains that character; a space clears the filter; other keys leave it
        /// unchanged. Each keystroke replaces the filter instead of adding to it, so typing "a"
        /// then "b" shows names containing "b".
        /// </summary>
        private void dgvEmpresas_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (empresasCom != null && empresasCom.Rows.Count > 0)
            {
                #region Dos Bytes
                dv = empresasCom.DefaultView;

                // The key character is turned into a one-character string; \w matches letters,
                // digits and underscore.
                if (Regex.IsMatch(string.Format("{0}", e.KeyChar), @"[0-9\w]"))
                {
                    dv.RowFilter = String.Format("Empresa like '%{0}%'", e.KeyChar);
                }
                else
                {
                    if (' ' == e.KeyChar)
                    {
                        dv.RowFilter = "";
                    }
                }

                // The grid is rebound to the filtered view after each filtering key.
                dgvEmpresas.DataSource = dv;

                #endregion
            }
        }

        private void lLPagina_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Process.Start opens the link's address with the system's default handler.
            System.Diagnostics.Process.Start("http://www.proveedor-sistemas.example");
        }
    }
}
