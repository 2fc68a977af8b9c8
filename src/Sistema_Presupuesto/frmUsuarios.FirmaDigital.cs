/*
 * Backs the user-maintenance window. It moves department rows between two grids and keeps the
 * Agregar/Quitar buttons in step with them. It picks, size-checks and previews a signature image
 * kept in firmaDigital. It filters dtUsuarios as the search text changes and shows or closes a
 * wait window. InsertarUsuarioExcel inserts or updates one user and its related rows from plain
 * string arguments. These members share form state: the two department grids and their tables
 * dtDeptosAgr and dtDeptosNoAgr, the carga flag that gates refilling departments, modo, and the
 * empresa used to open every contabilidad connection.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;

namespace Sistema_Presupuesto
{
    public partial class frmUsuarios : Form
    {
        /// <summary>
        /// Opens the workbook at ruta through Excel automation and saves a copy as an Open XML
        /// workbook at ruta plus a fixed suffix, returning that new path. The message box blocks
        /// until the user dismisses it, and the conversion needs Excel installed on the machine.
        /// The suffix is appended twice from the same clsChar.decodeChar call, so the returned path
        /// matches the file written.
        /// </summary>
        private string Convertx(string ruta)
        {
            MessageBox.Show(clsChar.decodeChar(663598));
            Microsoft.Office.Interop.Excel.Application excel = new Microsoft.Office.Interop.Excel.Application();
            Microsoft.Office.Interop.Excel.Workbook wb = excel.Workbooks.Open(ruta);

            wb.SaveAs(ruta + clsChar.decodeChar(319440), Microsoft.Office.Interop.Excel.XlFileFormat.xlOpenXMLWorkbook);
            wb.Close();
            excel.Quit();
            return ruta + clsChar.decodeChar(319440);
        }

        #region "Eventos"

        /// <summary>
        /// Fires on both check and uncheck, so it acts only when this button becomes checked. It
        /// then disables the two department grids and their move buttons, leaving the
        /// per-department list frozen while every department is chosen.
        /// </summary>
        private void rbTodos_CheckedChanged(object sender, EventArgs e)
        {
            if (rbTodos.Checked)
            {
                dgvDepartamento1.Enabled = false;
                dgvDepartamento2.Enabled = false;
                btnAgregar.Enabled = false;
                btnQuitar.Enabled = false;
            }
        }

        /// <summary>
        /// Mirror of rbTodos_CheckedChanged. Checking this button unlocks both grids and both move
        /// buttons so departments can be picked one by one.
        /// </summary>
        private void rbSeleccionar_CheckedChanged(object sender, EventArgs e)
        {
            if (rbSeleccionar.Checked)
            {
                dgvDepartamento1.Enabled = true;
                dgvDepartamento2.Enabled = true;
                btnAgregar.Enabled = true;
                btnQuitar.Enabled = true;
            }
        }

        /// <summary>
        /// Moves the current row of dgvDepartamento1 to the second list and removes it from the
        /// first. The first two cells are copied as strings. They go into dtDeptosAgr when that
        /// table exists and already has rows, and otherwise they are added straight to
        /// dgvDepartamento2's own row collection. Example: with dtDeptosAgr empty, moving a row
        /// adds a plain grid row to dgvDepartamento2.
        /// </summary>
        private void btnAgregar_Click(object sender, EventArgs e)
        {
            if (dgvDepartamento1.Rows.Count > 0)
            {
                int rowX = dgvDepartamento1.CurrentCell.RowIndex;
                if (dtDeptosAgr != null && dtDeptosAgr.Rows.Count > 0)
                {
                    dtDeptosAgr.Rows.Add(dgvDepartamento1.Rows[rowX].Cells[0].Value.ToString(), dgvDepartamento1.Rows[rowX].Cells[1].Value.ToString());
                }
                else
                {
                    dgvDepartamento2.Rows.Add(dgvDepartamento1.Rows[rowX].Cells[0].Value.ToString(), dgvDepartamento1.Rows[rowX].Cells[1].Value.ToString());
                }
                // The source row is removed only after its values are copied, because rowX would
                // point at a different row (or none) once it is gone.
                dgvDepartamento1.Rows.RemoveAt(rowX);
                // Keeps the buttons honest after a move: Agregar goes off when nothing is left to
                // add, and Quitar comes on as soon as the target grid has a row.
                if (dgvDepartamento1.Rows.Count == 0) { btnAgregar.Enabled = false; }
                if (dgvDepartamento2.Rows.Count > 0) { btnQuitar.Enabled = true; }
            }
        }

        /// <summary>
        /// Reverse of btnAgregar_Click. It copies the current dgvDepartamento2 row into
        /// dtDeptosNoAgr when that table has rows, otherwise into dgvDepartamento1's rows, and then
        /// removes it from dgvDepartamento2.
        /// </summary>
        private void btnQuitar_Click(object sender, EventArgs e)
        {
            if (dgvDepartamento2.Rows.Count > 0)
            {
                int rowX = dgvDepartamento2.CurrentCell.RowIndex;
                if (dtDeptosNoAgr != null && dtDeptosNoAgr.Rows.Count > 0)
                {
                    dtDeptosNoAgr.Rows.Add(dgvDepartamento2.Rows[rowX].Cells[0].Value.ToString(), dgvDepartamento2.Rows[rowX].Cells[1].Value.ToString());
                }
                else
                {
                    dgvDepartamento1.Rows.Add(dgvDepartamento2.Rows[rowX].Cells[0].Value.ToString(), dgvDepartamento2.Rows[rowX].Cells[1].Value.ToString());
                }
                dgvDepartamento2.Rows.RemoveAt(rowX);
                // Same button bookkeeping as the add path, seen from the other grid. Example:
                // removing the last assigned row disables Quitar and, with rows now in the first
                // grid, enables Agregar.
                if (dgvDepartamento2.Rows.Count == 0) { btnQuitar.Enabled = false; }
                if (dgvDepartamento1.Rows.Count > 0) { btnAgregar.Enabled = true; }
            }
        }

        /// <summary>
        /// Clicking a grid arms only the move that starts from that grid. For dgvDepartamento1 with
        /// rows, Agregar is on and Quitar off. When the grid is empty the opposite is set, so the
        /// user can still move rows back.
        /// </summary>
        private void dgvDepartamento1_Click(object sender, EventArgs e)
        {
            if (dgvDepartamento1.Rows.Count > 0)
            {
                btnAgregar.Enabled = true;
                btnQuitar.Enabled = false;
            }
            else
            {
                btnAgregar.Enabled = false;
                btnQuitar.Enabled = true;
            }
        }

        /// <summary>
        /// Same rule for dgvDepartamento2. With rows it enables only Quitar, and when empty it
        /// enables only Agregar.
        /// </summary>
        private void dgvDepartamento2_Click(object sender, EventArgs e)
        {
            if (dgvDepartamento2.Rows.Count > 0)
            {
                btnAgregar.Enabled = false;
                btnQuitar.Enabled = true;
            }
            else
            {
                btnAgregar.Enabled = true;
                btnQuitar.Enabled = false;
            }
        }

        /// <summary>
        /// RowIndex is -1 for the column header, so header double-clicks are ignored. PerformClick
        /// on a Button raises Click only when the button can be selected, so a double-click does
        /// nothing while btnAgregar is disabled.
        /// </summary>
        private void dgvDepartamento1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                if (dgvDepartamento1.RowCount > 0) { btnAgregar.PerformClick(); }                
            }
        }

        /// <summary>
        /// Double-click counterpart for the assigned grid, routed through btnQuitar so the same
        /// move and button logic runs.
        /// </summary>
        private void dgvDepartamento2_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                if (dgvDepartamento2.RowCount > 0) { btnQuitar.PerformClick(); }                
            }
        }

        /// <summary>
        /// Refills the department grids for usuarioSelec only when carga is true.
        /// dgvUser_CellDoubleClick in this file sets that flag, so selection changes raised while
        /// the combo is first bound do not trigger a reload.
        /// </summary>
        private void cbDepartamento_SelectedIndexChanged(object sender, EventArgs e)
        {
            //Llenado 
            if (carga == true) { llenarDepartamentos(usuarioSelec, this.cbDepartamento.SelectedValue); }
        }

        /// <summary>
        /// The consultation checkbox gates the department controls as a whole. Checking it
        /// re-enables the two radio buttons.
        /// </summary>
        private void chkConsulta_CheckedChanged(object sender, EventArgs e)
        {
            //habilitar departamentos
            if (chkConsulta.Checked)
            {
                rbTodos.Enabled = true;
                rbSeleccionar.Enabled = true;
                // The grids and move buttons come back only when rbSeleccionar is already checked.
                // With rbTodos checked they stay disabled, as rbTodos_CheckedChanged left them.
                if (rbSeleccionar.Checked)
                {
                    dgvDepartamento1.Enabled = true;
                    dgvDepartamento2.Enabled = true;
                    btnAgregar.Enabled = true;
                    btnQuitar.Enabled = true;
                }
            }
            else
            {
                // Unchecking disables every department control whichever radio button is chosen.
                rbTodos.Enabled = false;
                rbSeleccionar.Enabled = false;
                dgvDepartamento1.Enabled = false;
                dgvDepartamento2.Enabled = false;
                btnAgregar.Enabled = false;
                btnQuitar.Enabled = false;
            }

        }

        /// <summary>
        /// Upserts one user described by strings, such as a row read from a spreadsheet, and
        /// returns a message. The message is empty when an existing user is updated, and also when
        /// a new insert writes no message. Existence is decided by looking up the Usuario column.
        /// New users get ids one past the current maxima, and department and position names must
        /// already exist. The module permission arguments (Catalogos through
        /// autorizarCrearCotizacionSolicitud) are written only on the update path. The connection
        /// opened here is closed on every return path.
        /// </summary>
        public string InsertarUsuarioExcel(string nombre, string puesto, string departamento, string usuario, string passUsuario, string activo, string activarFirma, string firmaUsuario, string consultarTodo, string recConformidad, string vistoBueno, string verImp, string correo, string passCorreo, string Catalogos, string Usuarios, string Permisos, string Modulos, string Movimientos, string Avanzadas, string Configuracion, string ConfigMod, string EdicionCompra, string borrarSolicitudes, string solicitudOrdenCompra, string ConfigPres, string ConfigPresProy, string ConfigPresProyClas, string telefono, string presEjercido, string autorizarCrearCotizacionSolicitud)
        {
            string SQL = "";
            string oQueryUpdate = "";
            string oWhere = "";
            string msg = "";
            SqlConnection conection;
            int intUsuario;
            int intDepartamento;
            int intPuesto;
            int intPuestId;
            string firImg = "";

            // One connection, tied to the form's empresa, is used for all lookups and writes below
            // and is closed before returning.
            conection = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

            SQL = "Presupuesto_Usuario";
            oQueryUpdate = clsChar.decodeChar(655386);
            oWhere = "Usuario = '" + textoSQL(usuario) + clsChar.decodeChar(4694);
            // A zero result from the lookup on Usuario means no such user exists, which selects
            // the insert path. Any nonzero id falls through to the update path.
            if (objFunciones.getSelectQueryId(SQL, oQueryUpdate, oWhere, conection) == 0)
            {
                //Obtener ID de usuario
                intUsuario = objFunciones.doObtenerMaximo("Presupuesto_Usuario", clsChar.decodeChar(655458), conection);
                // Both new keys are taken as the current maximum plus one. For example, with a
                // highest idUsuario of 74 the new user is written with 75 and the related rows
                // below use 75 too. Two concurrent loads could read the same maximum.
                intPuestId = objFunciones.doObtenerMaximo(clsChar.decodeChar(13410), clsChar.decodeChar(655480), conection);
                //Obtener ID de departamento
                intDepartamento = objFunciones.getSelectQueryId("Presupuesto_Depto", "idDepartamento", "RTRIM(Nombre_Departamento)='" + textoSQL(departamento) + clsChar.decodeChar(4694), conection);
                //Obtener ID de puesto
                intPuesto = objFunciones.getSelectQueryId("Presupuesto_Puestos", "ID_PUESTO", "RTRIM(NOMBRE_PUESTO)='" + textoSQL(puesto) + clsChar.decodeChar(4694), conection);

                //Comprobar que existan los valores
                if (intDepartamento > 0)
                {
                    // Department is checked before position, so when both names are unknown the
                    // returned message is the department one.
                    if (intPuesto > 0)
                    {
                        //Verificar si se puso una firma
                        if (firmaUsuario.Trim().Length > 0)
                        {
                            // The signature text is stored encrypted with the same Encriptar used
                            // for the password. A blank signature leaves firImg as an empty
                            // string.
                            firImg = objFunciones.Encriptar(firmaUsuario);
                        }

                        // Builds a column list and a matching VALUES string. Both are extended in
                        // the same order when the signature flag is set, so the Firma column and
                        // its value stay aligned.
                        SQL = "Presupuesto_Usuario";
                        oQueryUpdate = "idUsuario, Nombre, Usuario, Palabra_Secreta, IDPERMISO, idDepartamento, idPuesto, Consulta, FIRMA_AUT, Correo, PasswordCorreo, VistoBueno, TodosDepartamentos, Telefono, VerImportes, RecibeConformidad, Activo, FechaAlta, idRol";

                        // The extra Firma column is added only when the trimmed activarFirma
                        // equals the literal returned by clsChar.decodeChar(112484). The same
                        // comparison guards the value at the next step.
                        if (activarFirma.Trim().Equals(clsChar.decodeChar(112484)))
                        {
                            oQueryUpdate = oQueryUpdate + ", Firma ";
                        }

                        // The values are assembled in the exact order of the column list above.
                        // Text goes through textoSQL and flags through numeroSQL, so a non-numeric
                        // flag such as an empty string throws FormatException before anything is
                        // written.
                        oWhere = (intUsuario + 1).ToString() + clsChar.decodeChar(131378) + textoSQL(nombre) + clsChar.decodeChar(131386) + textoSQL(usuario) + clsChar.decodeChar(131386) + objFunciones.Encriptar(passUsuario) + clsChar.decodeChar(183808) + (intPuestId + 1).ToString() + clsChar.decodeChar(176216) +
                            intDepartamento.ToString() + clsChar.decodeChar(176216) + intPuesto.ToString() + clsChar.decodeChar(176216) + numeroSQL(consultarTodo) + clsChar.decodeChar(144528) + numeroSQL(activarFirma) + clsChar.decodeChar(145034) + textoSQL(correo) + clsChar.decodeChar(416552) + textoSQL(passCorreo) + clsChar.decodeChar(199928) +
                            numeroSQL(vistoBueno) + clsChar.decodeChar(664138) + textoSQL(telefono) + clsChar.decodeChar(199928) + numeroSQL(verImp) + clsChar.decodeChar(144528) + numeroSQL(recConformidad) + clsChar.decodeChar(144528) + numeroSQL(activo) + clsChar.decodeChar(664154);

                        if (activarFirma.Trim().Equals(clsChar.decodeChar(112484)))
                        {
                            oWhere = oWhere + clsChar.decodeChar(145034) + firImg + clsChar.decodeChar(4694);
                        }

                        // The code treats a false return from setInsertQuery as the branch that
                        // writes the new user's dependent rows and the success message. A true
                        // return selects the failure message instead.
                        if (!objFunciones.setInsertQuery(SQL, oQueryUpdate, oWhere, conection))
                        {
                            // los registros que da el alta de la ventana: permisos, baja y botones de la ventana de usuarios
                            objFunciones.setInsertQuery("UsuariosPermisos", "UsuarioId", (intUsuario + 1).ToString(), conection);
                            // Each new user also gets a BAJA row and a UsuariosPermisos row keyed
                            // by the new id, plus a GralPermisoUsuario row with permission 1. The
                            // success message is built only when that last insert returns true.
                            objFunciones.setInsertQuery("BAJA", "ID_USUARIO", (intUsuario + 1).ToString(), conection);
                            if (objFunciones.setInsertQuery("GralPermisoUsuario", "IdUsuario, IdPermiso", (intUsuario + 1).ToString() + ", 1", conection))
                            {
                                msg = clsChar.decodeChar(664790) + usuario + clsChar.decodeChar(664816) + nombre + clsChar.decodeChar(664844);
                            }
                        }
                        else
                        {
                            // Failure messages share a prefix plus the user and name, and end with
                            // a text chosen by the failing step. Here that step is the main
                            // insert; the branches below cover an unknown position and an unknown
                            // department.
                            msg = clsChar.decodeChar(664974) + usuario + clsChar.decodeChar(664816) + nombre + clsChar.decodeChar(665000);
                        }
                    }
                    else
                    {
                        msg = clsChar.decodeChar(664974) + usuario + clsChar.decodeChar(664816) + nombre + clsChar.decodeChar(665116);
                    }
                }
                else
                {
                    msg = clsChar.decodeChar(664974) + usuario + clsChar.decodeChar(664816) + nombre + clsChar.decodeChar(665270);
                }
            }
            else
            {               
                //Obtener ID de departamento
                intDepartamento = objFunciones.getSelectQueryId("Presupuesto_Depto", "idDepartamento", "Nombre_Departamento = '" + textoSQL(departamento) + clsChar.decodeChar(4694), conection);
                //Obtener ID de puesto
                intPuesto = objFunciones.getSelectQueryId("Presupuesto_Puestos", "ID_PUESTO", "NOMBRE_PUESTO = '" + textoSQL(puesto) + clsChar.decodeChar(4694), conection);

                //Comprobar que existan los valores
                if (intDepartamento == 0 || intPuesto == 0)
                {
                    // This early return bypasses the common close at the end, so the connection is
                    // closed here. The ternary picks the department message when both lookups
                    // failed, which is the same order as the insert path.
                    objFuncionesConexionSQL.doCerrarConexionSQL(conection);
                    return clsChar.decodeChar(664974) + usuario + clsChar.decodeChar(664816) + nombre + clsChar.decodeChar(intDepartamento == 0 ? 665270 : 665116);
                }

                SQL = "Presupuesto_Usuario";
                oQueryUpdate = "Nombre = '" + textoSQL(nombre) +
                    "', Palabra_Secreta = '" + objFunciones.Encriptar(passUsuario) +
                    "', idDepartamento = " + intDepartamento.ToString() +
                    ", idPuesto = " + intPuesto.ToString() +
                    ", Consulta = " + numeroSQL(consultarTodo) +
                    ", FIRMA_AUT = " + numeroSQL(activarFirma) +
                    ", Correo = '" + textoSQL(correo) +
                    "', PasswordCorreo = '" + textoSQL(passCorreo) +
                    "', VistoBueno = " + numeroSQL(vistoBueno) +
                    ", TodosDepartamentos = 0, Telefono = '" + textoSQL(telefono) +
                    "', VerImportes = " + numeroSQL(verImp) +
                    ", RecibeConformidad = " + numeroSQL(recConformidad) +
                    ", Activo = " + numeroSQL(activo);

                // When the signature flag is on, Firma is always overwritten. A blank firmaUsuario
                // writes an empty string because firImg starts as "", while a non-blank one is
                // encrypted first.
                if (activarFirma.Trim().Equals(clsChar.decodeChar(112484)))
                {
                    if (firmaUsuario.Trim().Length > 0)
                    {
                        firImg = objFunciones.Encriptar(firmaUsuario);
                    }

                    oQueryUpdate = oQueryUpdate + ", Firma = '" + firImg + clsChar.decodeChar(4694);
                }

                // The row to update is found by Usuario, the same key used in the existence check
                // above.
                oWhere = "Usuario = '" + textoSQL(usuario) + clsChar.decodeChar(4694);

                objFunciones.setUpdateQuery(SQL, oQueryUpdate, oWhere, conection);

                // A second update writes the module flags as quoted strings into the table named
                // by clsChar.decodeChar(13410). That is the same table whose maximum supplied
                // intPuestId on the insert path.
                SQL = clsChar.decodeChar(13410);
                oQueryUpdate = clsChar.decodeChar(665944) + textoSQL(Catalogos) +
                    clsChar.decodeChar(665974) + textoSQL(Usuarios) +
                    clsChar.decodeChar(666006) + textoSQL(Permisos) +
                    clsChar.decodeChar(666040) + textoSQL(Modulos) +
                    clsChar.decodeChar(666072) + textoSQL(Movimientos) +
                    clsChar.decodeChar(666112) + textoSQL(Avanzadas) +
                    clsChar.decodeChar(666148) + textoSQL(Configuracion) +
                    clsChar.decodeChar(666192) + textoSQL(ConfigMod) +
                    clsChar.decodeChar(666228) + textoSQL(EdicionCompra) +
                    clsChar.decodeChar(666272) + textoSQL(borrarSolicitudes) +
                    clsChar.decodeChar(666324) + textoSQL(solicitudOrdenCompra) +
                    clsChar.decodeChar(666382) + textoSQL(ConfigPres) +
                    clsChar.decodeChar(666434) + textoSQL(ConfigPresProy) +
                    clsChar.decodeChar(666468) + textoSQL(ConfigPresProyClas) +
                    clsChar.decodeChar(666510) + textoSQL(presEjercido) +
                    clsChar.decodeChar(666552) + textoSQL(autorizarCrearCotizacionSolicitud) + clsChar.decodeChar(4694);

                // Keys the permission row by the subquery idUsuario of the first
                // Presupuesto_Usuario row with this Usuario value. The subquery is closed by the
                // trailing literal.
                oWhere = "IDUSUARIO = (SELECT TOP 1 idUsuario FROM Presupuesto_Usuario WHERE Usuario = '" + textoSQL(usuario) + clsChar.decodeChar(4590);

                objFunciones.setUpdateQuery(SQL, oQueryUpdate, oWhere, conection);
            }


            //cerrar conexion a base de datos contabilidad y cerrar conexion
            objFuncionesConexionSQL.doCerrarConexionSQL(conection);

            // msg stays empty on the update path. Callers therefore get an empty string for a
            // successful update and for an insert that wrote no message.
            return msg;
        }
        
        /// <summary>
        /// Lets the user pick an image file and accepts it only when it fits within 80 by 60
        /// pixels. A 60x40 bitmap passes, while a 100x50 one is rejected with the information box.
        /// On acceptance the file bytes become firmaDigital, the picture box shows them, and only
        /// the delete button stays enabled. Cancelling the dialog does nothing.
        /// </summary>
        private void btnDirFirmaDig_Click(object sender, EventArgs e)
        {
            string dirImagen = "";
            if (seleccionarArchivo(clsChar.decodeChar(666802), clsChar.decodeChar(112468), ref dirImagen))
            {
                if (dimensionImagen(80, 60, dirImagen))
                {
                    firmaDigital = imagenArray(dirImagen);
                    if (firmaDigital != null)
                    {
                        leerImagen(firmaDigital, pbFirmaDigital);
                        btnDirFirmaDig.Enabled = false;
                        btnBorrarFirma.Enabled = true;
                    }
                }
                else
                {
                    MessageBox.Show(clsChar.decodeChar(666830), clsChar.decodeChar(111886), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }                       
        }

        /// <summary>
        /// Clears the preview and swaps the button states back so another image can be chosen. It
        /// does not touch firmaDigital.
        /// </summary>
        private void btnBorrarFirma_Click(object sender, EventArgs e)
        {            
            pbFirmaDigital.Image = null;
            btnDirFirmaDig.Enabled = true;
            btnBorrarFirma.Enabled = false;
        }


        #endregion

        #region "funciones"
        
        /// <summary>
        /// Doubles single quotes so a value stays inside a SQL string literal, for example O'Neil
        /// becomes O''Neil. Null passes through unchanged. The same doubling is the escape
        /// DataView.RowFilter uses for its string literals, so SEARCH_Usuarios relies on it too.
        /// </summary>
        private static string textoSQL(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Normalises a numeric flag to its integer text, for example " 01 " becomes "1". Empty,
        /// non-numeric or out-of-range input throws from int.Parse and aborts the caller.
        /// </summary>
        private static string numeroSQL(string valor)
        {
            return int.Parse(valor.Trim()).ToString();
        }

        /// <summary>
        /// Shows an open-file dialog whose filter repeats the given extension around a fixed
        /// separator string, and whose title ends with tipo. dirImg is written only when the user
        /// presses OK, so on cancel the caller's value is left as it was and false is returned.
        /// </summary>
        private bool seleccionarArchivo(string extencion, string tipo, ref string dirImg)
        {
            OpenFileDialog imagen = new OpenFileDialog();
            imagen.Filter = extencion + clsChar.decodeChar(457742) + extencion;
            imagen.Title = clsChar.decodeChar(666900) + tipo;
            imagen.FileName = string.Empty;

            if (imagen.ShowDialog() == DialogResult.OK)
            {
                dirImg = imagen.FileName;
            }
            else
            {
                return false;
            }
            
            return true;
        }
        /// <summary>
        /// x and y are maximum width and height. An image exactly at the limit passes, and either
        /// dimension one pixel larger fails.
        /// </summary>
        private bool dimensionImagen(int x, int y, string dirImg)
        {
            Image img = Image.FromFile(dirImg);
            if (x < img.Width) { return false; }
            if (y < img.Height) { return false; }

            return true;
        }
        /// <summary>
        /// Reads the whole file into a byte array sized from FileInfo.Length, cast to int, so the
        /// result holds the file's exact bytes.
        /// </summary>
        private byte[] imagenArray(string dirImg)
        {
            byte[] imganArray = null;

            System.IO.FileInfo fInfo = new System.IO.FileInfo(dirImg);
            long numBytes = fInfo.Length;

            System.IO.FileStream fStream = new System.IO.FileStream(dirImg, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            System.IO.BinaryReader br = new System.IO.BinaryReader(fStream);

            imganArray = br.ReadBytes((int)numBytes);

            return imganArray;
        }
        /// <summary>
        /// Builds an Image from the byte array and puts it in the picture box. The box is cleared
        /// first and then given the new image. Callers pass either firmaDigital loaded from disk or
        /// bytes read back from the database.
        /// </summary>
        private void leerImagen(byte[] imgArray, PictureBox picBox)
        {
            Image _imagen;
            using (MemoryStream memstr = new MemoryStream(imgArray, 0, imgArray.Length))
            {
                memstr.Write(imgArray, 0, imgArray.Length);
                _imagen = Image.FromStream(memstr, true);
            }
            picBox.Image = null;
            picBox.Image = _imagen;
        }
        /// <summary>
        /// Loads the stored signature image of idUsuario from Presupuesto_Usuario into
        /// firmaDigital. firmaDigital is reset to null first, so a failed or empty read never
        /// leaves the previous user's image in place. With bytes the image is shown and only the
        /// delete button is enabled. With no bytes, or a failed query, the preview is cleared and
        /// only the pick button is enabled.
        /// </summary>
        private void obtenerFirma(string idUsuario)
        {
            SqlConnection conection = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            bool respuesta = false;

            firmaDigital = null;
            //traer firma
            respuesta = objFunciones.getImagenSQL("Presupuesto_Usuario", clsChar.decodeChar(657686), clsChar.decodeChar(112010) + idUsuario, conection, ref firmaDigital);

            if (respuesta)
            {
                if (firmaDigital != null)
                {
                    leerImagen(firmaDigital, pbFirmaDigital);
                    btnDirFirmaDig.Enabled = false;
                    btnBorrarFirma.Enabled = true;
                }
                else
                {
                    pbFirmaDigital.Image = null;
                    btnDirFirmaDig.Enabled = true;
                    btnBorrarFirma.Enabled = false;
                }
            }
            else
            {
                pbFirmaDigital.Image = null;
                btnDirFirmaDig.Enabled = true;
                btnBorrarFirma.Enabled = false;
            }
            objFuncionesConexionSQL.doCerrarConexionSQL(conection);
        }

        #endregion

        #region "Dataviews"
        /// <summary>
        /// Switches the form into edit mode for the double-clicked user. It sets modo, enables the
        /// editing fields and the permission and delete buttons, and disables adding and the
        /// spreadsheet load, clearing its path. It sets carga before Selecciona runs, so department
        /// combo changes from then on refill the department grids.
        /// </summary>
        private void dgvUser_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            modo = clsChar.decodeChar(373350);
            txtConfirmarPassword.Enabled = true; txtNombreUsuario.Enabled = true;
            txtPassword.Enabled = true; txtUsuario.Enabled = true; chkActivo.Enabled = true;
            txtTelUsuario.Enabled = true; tsbPermisos.Enabled = true; tsbEliminar.Enabled = true;
            cbDepartamento.Enabled = true; cbPuesto.Enabled = true; tsbAgregar.Enabled = false;
            tsbAceptar.Enabled = true; btnBuscarRuta.Enabled = false; btnCargarUsuarios.Enabled = false;
            txtRutaExcel.Text = ""; txtRutaExcel.Enabled = false;
            txtPassCorreo.Enabled = true;
            carga = true;

            Selecciona(dgvUsuarios);
        }
        #endregion

        #region "Buscadores"
        private void txtBusquedaUsuario_TextChanged(object sender, EventArgs e)
        {
            SEARCH_Usuarios();
        }

        /// <summary>
        /// Filters dtUsuarios through its default view. An empty or blank search sets an empty
        /// RowFilter, which shows every row. Otherwise the trimmed text is quoted with textoSQL and
        /// inserted twice into a filter expression built from clsChar.decodeChar pieces. Any
        /// exception, such as a filter the DataView cannot parse, is reported in a message box
        /// instead of propagating.
        /// </summary>
        private void SEARCH_Usuarios()
        {
            try
            {
                string query = "";
                if (txtBusquedaUsuario.Text.Trim().Length > 0)
                {
                    query = clsChar.decodeChar(666948) + textoSQL(txtBusquedaUsuario.Text.Trim()) + clsChar.decodeChar(666982)
                        + textoSQL(txtBusquedaUsuario.Text.Trim()) + clsChar.decodeChar(139986);
                }
                dtUsuarios.DefaultView.RowFilter = query;
            }
            catch (Exception ex)
            {
                MessageBox.Show(clsChar.decodeChar(121736) + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion

        #region "Ventana de espera"

        /// <summary>
        /// Shows waitForm owned by this form and then blocks the UI thread for one second. With
        /// onOff false it closes the wait form. conMens and mensaje are passed through to
        /// waitForm.Show.
        /// </summary>
        private void ventanaEspera(Boolean onOff, bool conMens = false, string mensaje = "")
        {
            if (onOff)
            {
                waitForm.Show(this, conMens, mensaje);
                System.Threading.Thread.Sleep(1000);
            }
            else
            {
                waitForm.Close();
            }
        }

        #endregion
    }
}
