/*
 * Registers a new budget-system user from the form's inputs and keeps that user's department list
 * in sync, using hand-built SQL over one connection that is opened at the start of insertarusuario
 * and closed at its end. insertarusuario checks that the user name is not taken and that the
 * inputs are valid, then inserts the main user row and several linked rows, all keyed by the same
 * new id. sqlTexto escapes free-text values before they are concatenated into SQL.
 * insertDeptosUsuario and updateDeptosUsuario copy department ids from the selected-departments
 * grid into UsuariosDeptos. correoValido and firmaValida are the format checks used when the user
 * gets a signature.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Security.Cryptography.X509Certificates;

namespace Sistema_Presupuesto
{
    public partial class frmUsuarios : Form
    {
        public void insertarusuario()
        {
            // maximo and maxUPER are the current highest ids; the new user gets maximo + 1 and the
            // permission-position link gets maxUPER + 1.
            int maximo, maxUPER;
            int permisoSeleccion = 0,recCon =0;
            string script, dbName, where;
            string statusSolicitudesS = "";
            string strStatusEdicion = "0";
            SqlConnection objConM = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            dbName = "Presupuesto_Usuario";
            script = "COUNT(*)";
            where = "where Usuario = '" + sqlTexto(txtUsuario.Text) + "';";
            // Goes on only when the COUNT(*) of rows with this user name comes back as 0; any
            // other count falls through to the final message box.
            if (objFunciones.getSelectQueryId(dbName, script, where, objConM) == 0)
            {
                // Email and email password are not required here; they are only checked in the
                // signature branch.
                if (txtConfirmarPassword.Text != string.Empty && txtPassword.Text != string.Empty && txtUsuario.Text != string.Empty && txtNombreUsuario.Text != string.Empty && cbDepartamento.Text != string.Empty && cbPuesto.Text != string.Empty)
                {
                    if (txtPassword.Text == txtConfirmarPassword.Text)
                    {
                        // New ids are the current maximum plus one, so if the table's highest
                        // idUsuario is 41, the new user is 42 and every linked insert below uses
                        // 42.
                        maximo = objFunciones.doObtenerMaximo("Presupuesto_Usuario", "idUsuario", objConM);
                        maxUPER = objFunciones.doObtenerMaximo("UsuariosPermisosPuestos", "Id_PermisoPuesto", objConM);
                        int idDep = objFunciones.getSelectQueryId("Presupuesto_Depto", "idDepartamento", "where Nombre_Departamento = '" + sqlTexto(cbDepartamento.Text) + "';", objConM);
                        int idPuesto = objFunciones.getSelectQueryId("Presupuesto_Puestos", "ID_PUESTO", "where NOMBRE_PUESTO = '" + sqlTexto(cbPuesto.Text) + "';", objConM);

                        // Convert.ToInt16 turns each checkbox into 0 or 1, which is written
                        // unquoted into the values list.
                        int consulta = Convert.ToInt16(chkConsulta.Checked);
                        int pervisto = Convert.ToInt16(chkPerVisto.Checked);
                        int verImp = Convert.ToInt16(chkVerImp.Checked);
                        permisoSeleccion = Convert.ToInt16(rbTodos.Checked);
                        recCon  = Convert.ToInt16(chkRecCon.Checked);

                        // strStatusEdicion stays "0" unless the active checkbox is ticked.
                        if (chkActivo.Checked)
                        {
                            strStatusEdicion = "1";
                        }

                        statusSolicitudesS = Permiso_CapturaSolicitudes();

                        // Without a signature the user row has 18 columns; the signature branch
                        // adds FIRMA_AUT and Firma for 20. After that insert, both branches add
                        // the same linked rows.
                        if (!chkFirma.Checked)
                        {
                            string rol = "0";

                            // With no role chosen, idRol is stored as 0; otherwise the combo's
                            // SelectedValue is written unquoted, so it must be numeric text.
                            if (cbRoles.SelectedIndex > -1)
                            {
                                rol = cbRoles.SelectedValue.ToString();
                            }
                            dbName = "Presupuesto_Usuario";
                            // The column list and the values string built next must line up
                            // position by position. Despite its name, "where" holds the VALUES
                            // list here, and maxUPER + 1 goes into UsuarioCreacion.
                            script = "idUsuario, Nombre, Usuario, Palabra_Secreta, UsuarioCreacion, idDepartamento, idPuesto, Consulta, Correo, PasswordCorreo, VistoBueno, TodosDepartamentos, Telefono, VerImportes, RecibeConformidad, Activo, PermisoCapturarSolicitud, idRol";
                            where = (maximo + 1).ToString() + ",'" + sqlTexto(txtNombreUsuario.Text) + "','" + sqlTexto(txtUsuario.Text) + "','" + objFunciones.Encriptar(txtPassword.Text) + "'," + (maxUPER + 1).ToString() + "," + idDep.ToString() + "," + idPuesto.ToString() + "," + consulta.ToString() + ",'" + sqlTexto(txtCorreo.Text) + "','" + sqlTexto(txtPassCorreo.Text) + "'," + pervisto.ToString() + "," + permisoSeleccion.ToString() + ",'" + sqlTexto(txtTelUsuario.Text) + "'," + verImp.ToString() + "," + recCon.ToString() + "," + strStatusEdicion+",'"+statusSolicitudesS+"'," + rol;
                            // The user row is inserted before the linked rows, which all reuse
                            // maximo + 1 as their user id.
                            objFunciones.setInsertQuery(dbName, script, where, objConM);
                            dbName = "UsuariosPermisosPuestos";
                            script = "Id_Usuario,Id_PermisoPuesto";
                            where = (maximo + 1).ToString() + "," + (maxUPER + 1).ToString();

                            objFunciones.setInsertQuery(dbName, script, where, objConM);
                            // Each new user also gets a UsuariosPermisos row, a BAJA row and
                            // general permission 1 in GralPermisoUsuario.
                            objFunciones.setInsertQuery("UsuariosPermisos", "UsuarioId", (maximo + 1).ToString(), objConM);
                            objFunciones.setInsertQuery("BAJA", "ID_USUARIO", (maximo + 1).ToString(), objConM);
                            objFunciones.setInsertQuery("GralPermisoUsuario", "IdUsuario, IdPermiso", (maximo + 1).ToString() + ", 1", objConM);
                            // Department rows are written only when the "select departments"
                            // option is on; see insertDeptosUsuario.
                            insertDeptosUsuario(rbSeleccionar.Checked, maximo + 1, objConM);

                            // The form is cleared and the user list reloaded before the tab
                            // returns to the data view in read mode.
                            limpiar();

                            SELECT_Usuarios();
                            modo = "Lectura";
                            MessageBox.Show("El Usuario se registró exitosamente", "¡Guardar nuevo Usuario!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            tabControl2.SelectedTab = tpDatos;
                        }
                        else
                        {
                            // The signature checks run in order: signature format, then email
                            // format, then a non-empty email password. The first one that fails
                            // shows its own warning, and nothing is inserted.
                            if (firmaValida(txtFirma.Text))
                            {
                                if (correoValido(txtCorreo.Text))
                                {
                                    if (!txtPassCorreo.Text.Equals(""))
                                    {
                                        String rol = "0";

                                        if (cbRoles.SelectedIndex > -1)
                                        {
                                            rol = cbRoles.SelectedValue.ToString();
                                        }

                                        // The signature is stored encrypted, the same way as the
                                        // login password.
                                        string Firma = objFunciones.Encriptar(txtFirma.Text);
                                       
                                        dbName = "Presupuesto_Usuario";
                                        script = "idUsuario, Nombre, Usuario, Palabra_Secreta, UsuarioCreacion, idDepartamento, idPuesto, Consulta, FIRMA_AUT, Firma, Correo, PasswordCorreo, VistoBueno, TodosDepartamentos, Telefono, VerImportes, RecibeConformidad, Activo, PermisoCapturarSolicitud, idRol";
                                        where = (maximo + 1).ToString() + ",'" + sqlTexto(txtNombreUsuario.Text) + "','" + sqlTexto(txtUsuario.Text) + "','" + objFunciones.Encriptar(txtPassword.Text) + "'," + (maxUPER + 1).ToString() + "," + idDep.ToString() + "," + idPuesto.ToString() + "," + consulta.ToString() + ",1,'" + Firma + "','" + sqlTexto(txtCorreo.Text) + "','" + sqlTexto(txtPassCorreo.Text) + "'," + pervisto.ToString() + "," + permisoSeleccion.ToString() + ",'" + sqlTexto(txtTelUsuario.Text) + "'," + verImp.ToString() + "," + recCon.ToString()+","+ strStatusEdicion + ",'" + statusSolicitudesS + "'," + rol;

                                        objFunciones.setInsertQuery(dbName, script, where, objConM);

                                        // The signature image is written by a separate update,
                                        // after the row exists, and only when the picture box
                                        // holds an image.
                                        if (pbFirmaDigital.Image != null)
                                        {
                                            objFunciones.updateImagenSQL("Presupuesto_Usuario", "IMAGENFIRMA", "idUsuario=" + (maximo + 1).ToString(), firmaDigital, objConM);
                                        }

                                        dbName = "UsuariosPermisosPuestos";
                                        script = "Id_Usuario,Id_PermisoPuesto";
                                        where = (maximo + 1).ToString() + "," + (maxUPER + 1).ToString();

                                        objFunciones.setInsertQuery(dbName, script, where, objConM);
                                        objFunciones.setInsertQuery("UsuariosPermisos", "UsuarioId", (maximo + 1).ToString(), objConM);
                                        objFunciones.setInsertQuery("BAJA", "ID_USUARIO", (maximo + 1).ToString(), objConM);
                                        objFunciones.setInsertQuery("GralPermisoUsuario", "IdUsuario, IdPermiso", (maximo + 1).ToString() + ", 1", objConM);

                                        insertDeptosUsuario(rbSeleccionar.Checked, maximo + 1, objConM);

                                        limpiar();
                                        SELECT_Usuarios();
                                        modo = "Lectura";
                                        MessageBox.Show("El Usuario se registró exitosamente", "¡Guardar nuevo Usuario!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        tabControl2.SelectedTab = tpDatos;
                                    }
                                    else
                                    {
                                        MessageBox.Show("Debe ingresar la contraseña del correo", "¡Error!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    }
                                }
                                else
                                    MessageBox.Show("Debe ingresar un correo electrónico válido", "¡Error!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else
                                MessageBox.Show("Debe ingresar una firma válida (de 4 a 8 carácteres). Use solo letras y números", "¡Error!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else
                        MessageBox.Show("Las contraseñas no Coinciden", "¡Error!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                    MessageBox.Show("Debe Ingresar todos los Datos", "¡Error!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
                MessageBox.Show("Ya hay datos de usuarios en el sistema, no se permite ingresar un nuevo usuario", "¡Error!", MessageBoxButtons.OK, MessageBoxIcon.Information);

            // Every branch, whether it succeeds or only shows a warning, reaches this close unless
            // an exception is thrown first.
            objFuncionesConexionSQL.doCerrarConexionSQL(objConM);
        }
        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal, e.g. a'b
        /// becomes a''b. Null is returned unchanged.
        /// </summary>
        private static string sqlTexto(string valor)
        {
            if (valor == null)
                return valor;
            return valor.Replace("'", "''");
        }
        /// <summary>
        /// Inserts one UsuariosDeptos row for each row in dgvDepartamento2, taking the department
        /// id from the first cell. It adds rows without removing any, so it suits a user with no
        /// existing department rows.
        /// </summary>
        private void insertDeptosUsuario(bool seleccionados, int idUsuarioDep, SqlConnection conIDU)
        {
            if (seleccionados) //solo si marco opcion de seleccion de departamentos
            {
                if (dgvDepartamento2.Rows.Count > 0)
                {
                    foreach (DataGridViewRow row in dgvDepartamento2.Rows)
                    {
                        objFunciones.setInsertQuery("UsuariosDeptos", "Id_Usuario,Id_Departamento", idUsuarioDep.ToString()+","+row.Cells[0].Value.ToString(), conIDU);
                    }
                }
            }
        }
        /// <summary>
        /// Makes UsuariosDeptos match the grids for an existing user. Visible departments left in
        /// dgvDepartamento1 are deleted, and any dgvDepartamento2 department not yet stored is
        /// inserted. When the option is off, existing rows are left as they are.
        /// </summary>
        private void updateDeptosUsuario(bool seleccionados, string idUsuarioDep, SqlConnection conUDU)
        {
            if (seleccionados) //solo si marco opcion de seleccion de departamentos
            {
                if (dgvDepartamento2.Rows.Count > 0) //se seleccionaron departamentos
                {
                    if (dgvDepartamento1.Rows.Count > 0) //hay departamentos que ya no estan seleccionados
                    {
                        // in2 collects the ids of the visible unselected rows as a comma list for
                        // the IN clause.
                        string in2 = "";
                        foreach (DataGridViewRow row in dgvDepartamento1.Rows)
                        {
                            if (row.Visible) {
                                in2 = in2 + row.Cells[0].Value.ToString() + ",";
                            }
                            
                        }
                        // The trailing 0 closes the list after the last comma and keeps it
                        // non-empty when no row is visible, e.g. visible ids 3 and 7 give "3,7,0".
                        // A department with id 0 would also be deleted for this user.
                        in2 = in2 + "0";


                        objFunciones.setDeleteQuery("UsuariosDeptos", "Id_Usuario="+idUsuarioDep+" and Id_Departamento in ("+in2+");", conUDU);
                    }

                    //agregar nuevas configuraciones
                    foreach (DataGridViewRow row in dgvDepartamento2.Rows)
                    {
                        // A result of 0 is taken to mean the pair is not stored yet, so existing
                        // pairs are not inserted twice.
                        if (objFunciones.getSelectQueryInt("UsuariosDeptos","Id_Departamento","Id_Usuario="+idUsuarioDep+" and Id_Departamento="+row.Cells[0].Value.ToString(),conUDU) == 0)
                        {
                            objFunciones.setInsertQuery("UsuariosDeptos", "Id_Usuario,Id_Departamento", idUsuarioDep + "," + row.Cells[0].Value.ToString(), conUDU);
                        }
                    }
                        
                }
                else //si no se selecciono nada se eliminan las configuraciones.
                {
                    // An empty selection grid removes every department row for this user.
                    objFunciones.setDeleteQuery("UsuariosDeptos", "Id_Usuario=" + idUsuarioDep, conUDU);
                }
            }
        }
        private bool correoValido(string correo)
        {
            bool returnValue = true;
            returnValue = Regex.IsMatch(correo, @"^[-\w\.]+@([A-z0-9][-A-z0-9]+\.)+[A-z]{2,4}$");
            return returnValue;
        }

        /// <summary>
        /// Rejects strings shorter than 4 characters. Beyond that, it only requires at least one
        /// digit and at least one letter, so "ab12" passes while "abcd" and "1234" fail. No maximum
        /// length is checked, and other characters do not cause a failure.
        /// </summary>
        private bool firmaValida(string firma)
        {
            if (firma.Length < 4)
                return false;

            // laexiste records that a digit was seen and lenexiste that a letter was seen; both
            // must be true to pass.
            bool laexiste = false, lenexiste = false;
            foreach (char chkdloa in firma)
            {
                if (Char.IsNumber(chkdloa))
                    laexiste = true;
                else if (Char.IsLetter(chkdloa))
                    lenexiste = true;
            }

            if (!lenexiste || !laexiste)
            {
                return false;
            }

            return true;
        }
    }
}
