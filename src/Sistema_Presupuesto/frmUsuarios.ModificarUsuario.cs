/*
 * Edits user accounts on the users form. Selecciona copies a grid row into the editing controls,
 * modificarusuario validates those controls and writes them back to Presupuesto_Usuario, and
 * limpiar returns the form to its disabled state. The form-level flag carga is set by
 * tsbAgregar_Click and cleared by limpiar. It tells chkFirma_CheckedChanged whether unchecking the
 * signature box must first ask the database if the user still holds a stored signature. Weekday
 * capture permission travels as a comma-separated string of seven 0/1 flags, built by
 * Permiso_CapturaSolicitudes and read back by cargarPermisoCaptura, while department assignment is
 * shown as two grids filled by llenarDepartamentos.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    public partial class frmUsuarios : Form
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal, and turns
        /// null into an empty string; for example it's becomes it''s.
        /// </summary>
        private static string textoSql(string valor)
        {
            return (valor ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Saves the form's controls over the row whose idUsuario is in txtID, after checking
        /// required fields and that both password boxes match. One connection, Con, is opened first
        /// and closed on the last line, whichever validation branch ends the method. With chkFirma
        /// unchecked the update sets FIRMA_AUT = 0 and leaves Firma and IMAGENFIRMA as they are.
        /// With it checked, the signature number, e-mail and e-mail password must also pass before
        /// FIRMA_AUT = 1 and the encrypted signature are written. Both success paths then save the
        /// department list, clear the form, reload the user list and return to CONSULTA mode.
        /// </summary>
        public void modificarusuario()
        {
            int PUESTO;
            int DEPARTAMENTO;
            int ConsultaTodosReq;
            int Per_Visto;
            int Ver_Impresion;
            int Solo_Deptos;
            int Rec_Constancia;
            // Activo and Per_CapSol are kept as strings because they go straight into the SQL
            // text; Activo becomes "1" only when chkActivo is checked.
            string Activo = "0";
            string Per_CapSol = "";
            SqlConnection Con = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

            // All six fields must be non-empty; otherwise no lookup or update runs and only the
            // warning at the bottom is shown.
            if (txtConfirmarPassword.Text != string.Empty && txtPassword.Text != string.Empty && txtUsuario.Text != string.Empty && txtNombreUsuario.Text != string.Empty && cbDepartamento.Text != string.Empty && cbPuesto.Text != string.Empty)
            {
                if (txtPassword.Text == txtConfirmarPassword.Text)
                {
                    // Department and position names are turned into ids with quotes doubled by
                    // textoSql, so a name containing an apostrophe still forms a valid literal.
                    DEPARTAMENTO = objFunciones.getSelectQueryId("Presupuesto_Depto", "idDepartamento", "Nombre_Departamento = '" + textoSql(cbDepartamento.Text) + "'", Con);
                    PUESTO = objFunciones.getSelectQueryId("Presupuesto_Puestos", "ID_PUESTO", "NOMBRE_PUESTO = '" + textoSql(cbPuesto.Text) + "'", Con);

                    // Convert.ToInt16 on a bool yields 1 for checked and 0 for unchecked, so each
                    // flag is written as a numeric 0/1 column value.
                    ConsultaTodosReq = Convert.ToInt16(chkConsulta.Checked);
                    Per_Visto = Convert.ToInt16(chkPerVisto.Checked);
                    Ver_Impresion = Convert.ToInt16(chkVerImp.Checked);
                    Solo_Deptos = Convert.ToInt16(rbTodos.Checked);
                    Rec_Constancia = Convert.ToInt16(chkRecCon.Checked);
                    if (chkActivo.Checked)
                    {
                        Activo = "1";
                    }
                    // Seven-flag weekday string such as "1,1,1,1,1,0,0"; it is quoted in the
                    // update without textoSql, since it is built only from digits and commas.
                    Per_CapSol = Permiso_CapturaSolicitudes();
                    if (!chkFirma.Checked)
                    {
                        // With no role selected, idRol stays "0" and that value is written.
                        string idRol = "0";
                        if (cbRoles.SelectedIndex > -1)
                        {
                            idRol = cbRoles.SelectedValue.ToString();
                        }

                        // Text values go through textoSql, the password is stored as returned by
                        // Encriptar, and numeric ids and flags are appended directly.
                        string cadenaSql = "Nombre = '" + textoSql(txtNombreUsuario.Text) + "', Usuario = '" + textoSql(txtUsuario.Text) + "', Palabra_Secreta = '" +
                            objFunciones.Encriptar(txtPassword.Text) + "', idDepartamento = " + DEPARTAMENTO.ToString() + ", idPuesto  = " + PUESTO.ToString() + ", Consulta = " + ConsultaTodosReq.ToString() + ",  Correo  = '" + textoSql(txtCorreo.Text) + "',PasswordCorreo = '" + textoSql(txtPassCorreo.Text) + "', VistoBueno = " + Per_Visto.ToString() + ", TodosDepartamentos = " + Solo_Deptos.ToString()
                                 + ", Telefono = '" + textoSql(txtTelUsuario.Text) + "',VerImportes = " + Ver_Impresion.ToString() + ",RecibeConformidad = " + Rec_Constancia.ToString() +
                                    ", Activo = " + Activo + ", PermisoCapturarSolicitud = '" + Per_CapSol + "', idRol = " + idRol + ", FIRMA_AUT = 0";
                        // txtID is concatenated as-is, so the update targets the id that
                        // Selecciona put there.
                        string condicionSql = " idUsuario = " + txtID.Text;
                        objFunciones.setUpdateQuery("Presupuesto_Usuario", cadenaSql, condicionSql, Con);
                        // rbSeleccionar is read before limpiar resets the radio buttons and
                        // empties the department grids, so this call has to come before limpiar.
                        updateDeptosUsuario(rbSeleccionar.Checked, usuarioSelec,Con);
                        // limpiar must follow the update because it clears txtID and every control
                        // the SQL was built from.
                        limpiar();
                        SELECT_Usuarios();
                        modo = "CONSULTA";
                        MessageBox.Show("El Usuario a sido actualizado existosamente.", "Datos de Usuario", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        tabControl2.SelectedTab = tpDatos;
                    }
                    else
                    {
                        // The signature path checks, in order, the signature number via
                        // firmaValida, the e-mail via correoValido, then a non-empty e-mail
                        // password. The first failure shows its own warning and nothing is
                        // written.
                        if (firmaValida(txtFirma.Text))
                        {
                            if (correoValido(txtCorreo.Text))
                            {
                                if(!txtPassCorreo.Text.Equals(""))
                                {
                                    string idRol = "0";
                                    if (cbRoles.SelectedIndex > -1)
                                    {
                                        idRol = cbRoles.SelectedValue.ToString();
                                    }

                                    // The signature is encrypted once here and the result is also
                                    // passed through textoSql before being quoted.
                                    string passFirma = objFunciones.Encriptar(txtFirma.Text);

                                    string cadenaSql = "Nombre = '" + textoSql(txtNombreUsuario.Text) + "', Usuario = '" + textoSql(txtUsuario.Text) + "', Palabra_Secreta = '" +
                                        objFunciones.Encriptar(txtPassword.Text) + "', idDepartamento = " + DEPARTAMENTO.ToString() + ", idPuesto  = " + PUESTO.ToString() + ", Consulta = " + ConsultaTodosReq.ToString() +
                                         ", FIRMA_AUT = 1, Firma  = '" + textoSql(passFirma) + "', Correo  = '" + textoSql(txtCorreo.Text) + "',PasswordCorreo = '" + textoSql(txtPassCorreo.Text) + "', VistoBueno = " + Per_Visto.ToString() + ", TodosDepartamentos = " + Solo_Deptos.ToString()
                                         + ", Telefono = '" + textoSql(txtTelUsuario.Text) + "',VerImportes = " + Ver_Impresion.ToString() + ",RecibeConformidad = " + Rec_Constancia.ToString() +
                                         ", Activo = " + Activo + ", PermisoCapturarSolicitud = '" + Per_CapSol + "', idRol = " + idRol;
                                    string condicionSql = " idUsuario = " + txtID.Text;
                                    objFunciones.setUpdateQuery("Presupuesto_Usuario", cadenaSql, condicionSql, Con);
                                    // The image column is written only when a picture is loaded;
                                    // otherwise IMAGENFIRMA keeps its stored value.
                                    if (pbFirmaDigital.Image != null)
                                    {
                                        objFunciones.updateImagenSQL("Presupuesto_Usuario", "IMAGENFIRMA", "idUsuario = " + txtID.Text, firmaDigital, Con);
                                    }
                                    updateDeptosUsuario(rbSeleccionar.Checked, usuarioSelec, Con); 
                                    limpiar();
                                    SELECT_Usuarios();
                                    modo = "CONSULTA";
                                    MessageBox.Show("El Usuario a sido actualizado existosamente.", "Datos de Usuario", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    tabControl2.SelectedTab = tpDatos;
                                }
                                else
                                {
                                    MessageBox.Show("Debe ingresar una contraseña de correo valida.", "Datos Incorrectos", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                                
                            }
                            else
                                MessageBox.Show("El correo previamente ingresado es incorrecto. Por favor , ingrese uno valido, o deje vacio el campo en caso de utilizar el correo de Corvantis " , "Datos Incorrectos", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                            MessageBox.Show("El numero de firma ingresado es incorrecto, ingrese un numero de 0 a 9 y no mayor a 6.", "Datos Incorrectos", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                    MessageBox.Show("Verifique que el Password y la confirmación sean iguales.", "Datos Incorrectos", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
                MessageBox.Show("Para agregar el usuario debe ingresar tanto el Nombre, Login, Password y confirmacion del Password. El departamento y puesto son opcionales.", "Datos Incorrectos", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            // Reached on every branch that finishes normally, including all the warning paths.
            objFuncionesConexionSQL.doCerrarConexionSQL(Con);
        }

        /// <summary>
        /// Builds seven comma-separated flags in Monday-to-Sunday order from the weekday check
        /// boxes. Only CheckState.Checked yields "1"; Unchecked and Indeterminate both yield "0".
        /// Example: all boxes checked except Saturday and Sunday gives "1,1,1,1,1,0,0". If anything
        /// throws, a message is shown and the empty string is returned, which modificarusuario
        /// still writes.
        /// </summary>
        private string Permiso_CapturaSolicitudes()
        {
            string Per_CapSol = "";
            try
            {
                string chkbLs = "0";
                string chkbMr = "0";
                string chkbMc = "0";
                string chkbJv = "0";
                string chkbVr = "0";
                string chkbSb = "0";
                string chkbDm = "0";

                if (chkbLunes.CheckState == CheckState.Checked)
                {
                    chkbLs = "1";
                }
                if (chkbMartes.CheckState == CheckState.Checked)
                {
                    chkbMr = "1";
                }
                if (chkbMiercoles.CheckState == CheckState.Checked)
                {
                    chkbMc = "1";
                }
                if (chkbJueves.CheckState == CheckState.Checked)
                {
                    chkbJv = "1";
                }
                if (chkbViernes.CheckState == CheckState.Checked)
                {
                    chkbVr = "1";
                }
                if (chkbSabado.CheckState == CheckState.Checked)
                {
                    chkbSb = "1";
                }
                if (chkbDomingo.CheckState == CheckState.Checked)
                {
                    chkbDm = "1";
                }

                // Position i must match the i-th box in cargarPermisoCaptura's array, or a round
                // trip would move permissions to the wrong day.
                Per_CapSol = chkbLs + "," + chkbMr + "," + chkbMc + "," + chkbJv + "," + chkbVr + "," + chkbSb + "," + chkbDm;
            }

            catch (Exception a)
            {
                MessageBox.Show("Ocurrio un error en Permiso_CapturaSolicitudes.\n\n" + a.Message, "Sistema de Control Presupuestal", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return Per_CapSol;
        }

        /// <summary>
        /// Resets every editing control to empty and disabled, leaving only adding and Excel
        /// loading enabled. It also sets all seven weekday boxes to checked as the default
        /// permission.
        /// </summary>
        public void limpiar()
        {
            // carga is cleared first, so unchecking chkFirma below takes the branch of
            // chkFirma_CheckedChanged that clears the signature fields without calling
            // esFirmaPrincipal.
            carga = false;
            txtID.Text = "";
            txtUsuario.Text = "";
            chkActivo.Checked = false;
            txtPassword.Text = "";
            txtNombreUsuario.Text = "";
            txtTelUsuario.Text = "";
            txtConfirmarPassword.Text = "";
            txtFirma.Text = "";
            pbFirmaDigital.Image = null;
            txtCorreo.Text = "";
            txtPassCorreo.Text = "";
            cbPuesto.SelectedIndex = -1;
            cbDepartamento.SelectedIndex = -1;
            cbPuesto.Enabled = false;
            cbDepartamento.Enabled = false;
            tsbEliminar.Enabled = false;
            tsbPermisos.Enabled = false;
            txtConfirmarPassword.Enabled = false;
            txtNombreUsuario.Enabled = false;
            txtTelUsuario.Enabled = false;
            txtPassword.Enabled = false;
            txtUsuario.Enabled = false;
            chkActivo.Enabled = false;
            txtCorreo.Enabled = false;
            txtPassCorreo.Enabled = false;
            chkFirma.Checked = false;
            chkConsulta.Checked = false;
            chkPerVisto.Checked = false;
            chkVerImp.Checked = false;
            chkbConfiguracionEspecial.Checked = false;
            chkRecCon.Checked = false;
            chkbConfiguracionEspecial.Enabled = false;
            chkFirma.Enabled = false;
            chkConsulta.Enabled = false;
            chkPerVisto.Enabled = false;
            chkVerImp.Enabled = false;
            rbTodos.Enabled = false;
            rbSeleccionar.Enabled = false;
            chkRecCon.Enabled = false;
            // rbTodos checked makes "all departments" the default after a reset.
            rbTodos.Checked = true;
            btnAgregar.Enabled = false;
            btnQuitar.Enabled = false;
            dgvDepartamento1.Enabled = false;
            dgvDepartamento2.Enabled = false;
            btnBuscarRuta.Enabled = true;
            txtRutaExcel.Enabled = true;
            tsbAceptar.Enabled = false;
            tsbAgregar.Enabled = true;
            // Empties both department grids and drops their backing tables so no previous user's
            // assignment survives the reset.
            limpiarDGVDepartamentos();
            chkbLunes.CheckState = CheckState.Checked;
            chkbMartes.CheckState = CheckState.Checked;
            chkbMiercoles.CheckState = CheckState.Checked;
            chkbJueves.CheckState = CheckState.Checked;
            chkbViernes.CheckState = CheckState.Checked;
            chkbSabado.CheckState = CheckState.Checked;
            chkbDomingo.CheckState = CheckState.Checked;
            cbRoles.Enabled = false;
            cbRoles.SelectedIndex = -1;
        }

        /// <summary>
        /// Counts rows for idUsuario where both Firma and IMAGENFIRMA are non-null, and returns
        /// true when that count is not zero. idUsuario is appended unquoted, so it is expected to
        /// be the numeric text from txtID. It opens and closes its own connection.
        /// </summary>
        private bool esFirmaPrincipal(string idUsuario)
        {
            int id = 0;
            SqlConnection Con = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            id = objFunciones.getSelectQueryInt("Presupuesto_Usuario", "COUNT(idUsuario)", "Firma IS NOT NULL AND IMAGENFIRMA IS NOT NULL AND idUsuario = " + idUsuario, Con);
            objFuncionesConexionSQL.doCerrarConexionSQL(Con);
            if (id != 0)
            {
                return true;
            }
            return false;
        }
        private void txtNombreUsuario_Leave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Checking the box enables the signature number, image and e-mail password controls.
        /// Unchecking while carga is true first asks esFirmaPrincipal. If the user has both a
        /// stored signature and an image, the box is re-checked and a message shown; otherwise the
        /// signature controls are cleared and disabled. With carga false, the fields are cleared
        /// without any query.
        /// </summary>
        private void chkFirma_CheckedChanged(object sender, EventArgs e)
        {
            if (chkFirma.Checked)
            {
                txtFirma.Enabled = true;
                pbFirmaDigital.Enabled = true;
                btnDirFirmaDig.Enabled = true;
                txtPassCorreo.Enabled = true;
            }
            else
            {
                if (carga)
                {
                    if (!esFirmaPrincipal(txtID.Text))
                    {
                        txtFirma.Text = "";
                        txtFirma.Enabled = false;
                        pbFirmaDigital.Image = null;
                        pbFirmaDigital.Enabled = false;
                        btnDirFirmaDig.Enabled = false;
                        btnBorrarFirma.Enabled = false;
                    }
                    else
                    {
                        // Setting Checked back to true raises this handler again, which runs the
                        // first branch and re-enables the signature controls.
                        chkFirma.Checked = true;
                        MessageBox.Show("El usuario tiene firmas dependientes, comuniquese con el cliente para borrar las dependencias.", "Sistema Control de Presupuestos", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else 
                {
                    txtFirma.Text = "";
                    txtFirma.Enabled = false;
                    pbFirmaDigital.Image = null;
                    pbFirmaDigital.Enabled = false;
                    btnDirFirmaDig.Enabled = false;
                    btnBorrarFirma.Enabled = false;
                }
                    
            }
            
        }

        /// <summary>
        /// Lets through letters, digits, control keys such as Backspace, and space; any other typed
        /// character is swallowed by setting Handled. Example: '-' or '@' is dropped.
        /// </summary>
        private void txtNombreUsuario_KeyPress(object sender, KeyPressEventArgs e)
        {

            if (char.IsLetterOrDigit(e.KeyChar) || char.IsControl(e.KeyChar)
                || e.KeyChar == ' ')
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same filter as the name box, so login names accept spaces but no punctuation.
        /// </summary>
        private void txtUsuario_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsLetterOrDigit(e.KeyChar) || char.IsControl(e.KeyChar)
                || e.KeyChar == ' ')
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Switches to AGREGAR mode: clears the fields, enables input, defaults chkActivo to
        /// checked and disables Excel import until the form is reset.
        /// </summary>
        private void tsbAgregar_Click(object sender, EventArgs e)
        {
            modo = "AGREGAR";
            txtID.Text = "";
            txtUsuario.Text = "";
            chkActivo.Checked = true;
            txtPassword.Text = "";
            txtNombreUsuario.Text = "";
            txtTelUsuario.Text = "";
            txtConfirmarPassword.Text = "";
            txtFirma.Text = "";
            txtCorreo.Text = "";
            pbFirmaDigital.Image = null;
            cbPuesto.SelectedIndex = -1;
            cbDepartamento.SelectedIndex = -1;
            cbPuesto.Enabled = true;
            cbDepartamento.Enabled = true;
            tsbEliminar.Enabled = false;
            tsbPermisos.Enabled = false;
            txtConfirmarPassword.Enabled = true;
            txtNombreUsuario.Enabled = true;
            txtTelUsuario.Enabled = true;
            txtPassword.Enabled = true;
            txtUsuario.Enabled = true;
            chkActivo.Enabled = true;
            txtCorreo.Enabled = true;
            txtPassCorreo.Enabled = true;
            chkFirma.Enabled = true;
            chkPerVisto.Enabled = true;
            chkVerImp.Enabled = true;
            chkConsulta.Enabled = true;
            chkRecCon.Enabled = true;
            btnBuscarRuta.Enabled = false;
            btnCargarUsuarios.Enabled = false;
            txtRutaExcel.Text = "";
            txtRutaExcel.Enabled = false;
            tsbAceptar.Enabled = true;
            tsbAgregar.Enabled = false;
            txtNombreUsuario.Focus();
            // carga true makes chkFirma_CheckedChanged consult the database when the signature box
            // is unchecked.
            carga = true;
            // With "0", llenarDepartamentos builds its assignment query for user id 0, so
            // departments land in dgvDepartamento1 unless UsuariosDeptos has rows for id 0.
            usuarioSelec = "0";
            llenarDepartamentos(usuarioSelec, null);
            cbRoles.Enabled = true;
            cbRoles.SelectedIndex = -1;
        }

        /// <summary>
        /// Opens frmPermisos for the user in txtID, which must parse as an Int16. Before showing
        /// it, the method reads the BAJAS column from BAJA. The first '|'-separated token decides
        /// the accept button: "1" shows it, "0" hides it, and any other value leaves the dialog's
        /// default. The dialog is shown modally whichever case runs.
        /// </summary>
        private void tsbPermisos_Click(object sender, EventArgs e)
        {
            frmPermisos l = new frmPermisos(Convert.ToInt16(txtID.Text), empresa);
            SqlConnection Con = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            dt = objFunciones.getSelectQueryBusquedaGrid("BAJA", "BAJAS", "ID_USUARIO = " + id.ToString(),Con);
            objFuncionesConexionSQL.doCerrarConexionSQL(Con);
            string[] BAJAS = dt.Rows[0][0].ToString().Split('|');
            // The default branch runs only when the returned first column is not named BAJAS; the
            // dialog still opens afterward.
            switch (dt.Columns[0].ColumnName)
            {
                case "BAJAS":
                    if (BAJAS[0] == "1")
                        l.tsbAceptar.Visible = true;
                    if (BAJAS[0] == "0")
                        l.tsbAceptar.Visible = false;
                    break;
                default:
                    MessageBox.Show("No se encontraron resultados", "Sistema de Control Presupuestal", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
            }

            l.ShowDialog();
        }
            /// <summary>
            /// Clears both grids and the dtDeptosAgr and dtDeptosNoAgr tables. The hidden ID column
            /// and the name column are created only when a grid has no columns, so repeated calls
            /// don't duplicate them.
            /// </summary>
            private void limpiarDGVDepartamentos()
        {
            dtDeptosAgr = null;
            dtDeptosNoAgr = null;
            dgvDepartamento1.Rows.Clear();
            dgvDepartamento2.Rows.Clear();
            if (dgvDepartamento1.Columns.Count == 0)
            {
                dgvDepartamento1.Columns.Add("cIdDepartamento1", "ID");
                dgvDepartamento1.Columns.Add("cDepartamento1", "Departamento");
                dgvDepartamento1.Columns[0].Visible = false;
                dgvDepartamento1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            }
            if (dgvDepartamento2.Columns.Count == 0)
            {
                dgvDepartamento2.Columns.Add("cIdDepartamento2", "ID");
                dgvDepartamento2.Columns.Add("cDepartamento2", "Departamento");
                dgvDepartamento2.Columns[0].Visible = false;
                dgvDepartamento2.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            }
        }

        /// <summary>
        /// Fills the two department grids for a user: dgvDepartamento2 gets departments with a
        /// UsuariosDeptos row for that user and dgvDepartamento1 gets all others, both sorted by
        /// name. idUsuario is parsed to an int, so non-numeric text becomes 0 and only digits reach
        /// the SQL. The department passed as idDepartamentoUsuario is left out of both grids. If no
        /// connection is returned, the grids stay empty.
        /// </summary>
        private void llenarDepartamentos(string idUsuario, object idDepartamentoUsuario)
        {
            limpiarDGVDepartamentos();
            int idUsr;
            int.TryParse(idUsuario, out idUsr);
            SqlConnection con = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            if (con == null) return;
            System.Data.DataTable dtDeptos = objFunciones.SELECT_DataTable("SELECT D.idDepartamento, D.Nombre_Departamento, " +
                "CASE WHEN EXISTS(SELECT 1 FROM UsuariosDeptos U WHERE U.Id_Usuario = " + idUsr + " AND U.Id_Departamento = D.idDepartamento) THEN 1 ELSE 0 END AS Asignado " +
                "FROM Presupuesto_Depto D ORDER BY D.Nombre_Departamento", con);
            objFuncionesConexionSQL.doCerrarConexionSQL(con);
            foreach (System.Data.DataRow row in dtDeptos.Rows)
            {
                // Ids are compared as strings, so an int id and its text form match; a null
                // idDepartamentoUsuario skips nothing.
                if (idDepartamentoUsuario != null && row[0].ToString() == idDepartamentoUsuario.ToString()) continue;
                if (Convert.ToInt32(row[2]) == 1) dgvDepartamento2.Rows.Add(row[0].ToString(), row[1].ToString());
                else dgvDepartamento1.Rows.Add(row[0].ToString(), row[1].ToString());
            }
        }

        /// <summary>
        /// Treats "1" and "True" in any case, after trimming, as true. null and DBNull convert to
        /// "" and give false. Example: a bit column read as bool true converts to "True" and
        /// returns true.
        /// </summary>
        private static bool valorVerdadero(object valor)
        {
            string v = Convert.ToString(valor).Trim();
            return v == "1" || v.Equals("True", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Splits the stored weekday string on commas and sets the seven boxes from Monday to
        /// Sunday. Only an entry equal to "0" unchecks a box; missing entries, other text or a null
        /// value leave it checked. Example: "1,0" unchecks only Tuesday.
        /// </summary>
        private void cargarPermisoCaptura(object valor)
        {
            string[] d = Convert.ToString(valor).Split(',');
            CheckBox[] chks = { chkbLunes, chkbMartes, chkbMiercoles, chkbJueves, chkbViernes, chkbSabado, chkbDomingo };
            for (int i = 0; i < chks.Length; i++)
                chks[i].CheckState = (i < d.Length && d[i].Trim() == "0") ? CheckState.Unchecked : CheckState.Checked;
        }

        /// <summary>
        /// Loads the current row of the given grid, or of dgvUsuarios by default, into the editing
        /// controls. The row is read by position into 19 slots: from the bound DataRow when there
        /// is one, otherwise from cell values. Slots beyond the available columns become null. Slot
        /// 0 is the id, 1 the login, 2 the name, 3 the password, 16 the active flag, 17 the weekday
        /// string and 18 the role.
        /// </summary>
        private void Selecciona(DataGridView dgv = null)
        {
            dgv = dgv ?? dgvUsuarios;
            if (dgv.CurrentRow == null) return;
            System.Data.DataRowView fila = dgv.CurrentRow.DataBoundItem as System.Data.DataRowView;
            object[] c = new object[19];
            for (int i = 0; i < c.Length; i++)
                c[i] = fila != null ? (i < fila.Row.ItemArray.Length ? fila.Row[i] : null) : (i < dgv.CurrentRow.Cells.Count ? dgv.CurrentRow.Cells[i].Value : null);
            txtID.Text = Convert.ToString(c[0]);
            txtUsuario.Text = Convert.ToString(c[1]);
            txtNombreUsuario.Text = Convert.ToString(c[2]);
            txtPassword.Text = valorVerdadero(c[16]) ? Convert.ToString(c[3]) : objFunciones.Desencriptar(Convert.ToString(c[3]));
            txtConfirmarPassword.Text = txtPassword.Text;
            // FindStringExact returns -1 when the text is not in the list, which leaves the combo
            // with no selection.
            cbDepartamento.SelectedIndex = cbDepartamento.FindStringExact(Convert.ToString(c[4]));
            cbPuesto.SelectedIndex = cbPuesto.FindStringExact(Convert.ToString(c[5]));
            // Setting chkFirma raises chkFirma_CheckedChanged, and whether unchecking queries the
            // database depends on the current carga value.
            chkFirma.Checked = valorVerdadero(c[6]);
            txtFirma.Text = objFunciones.Desencriptar(Convert.ToString(c[7]));
            txtCorreo.Text = Convert.ToString(c[8]);
            chkConsulta.Checked = valorVerdadero(c[9]);
            txtPassCorreo.Text = Convert.ToString(c[10]);
            chkPerVisto.Checked = valorVerdadero(c[11]);
            rbTodos.Checked = valorVerdadero(c[12]);
            rbSeleccionar.Checked = !rbTodos.Checked;
            txtTelUsuario.Text = Convert.ToString(c[13]);
            chkVerImp.Checked = valorVerdadero(c[14]);
            chkRecCon.Checked = valorVerdadero(c[15]);
            chkActivo.Checked = valorVerdadero(c[16]);
            cargarPermisoCaptura(c[17]);
            // A null or DBNull role clears the combo instead of assigning a value that matches no
            // item.
            if (c[18] != null && c[18] != DBNull.Value) cbRoles.SelectedValue = c[18]; else cbRoles.SelectedIndex = -1;
            usuarioSelec = txtID.Text;
            // activoTemp keeps the loaded active state as 0/1 alongside the controls.
            activoTemp = chkActivo.Checked ? 1 : 0;
            obtenerFirma(txtID.Text);
            // Passing the department's SelectedValue keeps the user's own department out of both
            // grids; when no department matched, nothing is skipped.
            llenarDepartamentos(usuarioSelec, cbDepartamento.SelectedValue);
        }
    }
}
