/*
 * Handles the toolbar and button events of the user-maintenance form, which is a partial class
 * whose other members hold the shared state. That state includes the selected user in txtID, the
 * form mode in modo and the last saved active flag in activoTemp. Saving, deleting and
 * bulk-loading users from a chosen file each go through helpers on objFunciones or the form. After
 * a change that succeeds, each handler resets modo to the string looked up with key 125542, clears
 * the fields with limpiar and reloads the grid with SELECT_Usuarios.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Sistema_Presupuesto
{
    public partial class frmUsuarios : Form
    {
        private void tsbEliminar_Click(object sender, EventArgs e)
        {
            // An empty txtID means no user is selected, so nothing is deleted and only a message
            // is shown.
            if (txtID.Text != string.Empty)
            {
                // The ID that equals the string looked up with key 112484 is protected from
                // deletion and gets its own message instead.
                if (txtID.Text != CadenasCifradas.Obtener(112484))
                {
                    int num = 0;
                    int idUsuario;
                    // Parsing happens before the connection is opened, so a non-numeric ID returns
                    // early without leaving a connection to close.
                    if (!int.TryParse(txtID.Text, out idUsuario))
                    {
                        MessageBox.Show(CadenasCifradas.Obtener(662544), CadenasCifradas.Obtener(111886), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    #region NUEVA CONEXIÓN POR MEDIO DE VARIABLES
                    SqlConnection miConexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                    #endregion

                    // Users for whom esFirmaPrincipal returns true are refused before any count or
                    // delete query runs.
                    if (!esFirmaPrincipal(txtID.Text))
                    {
                        // A nonzero count from this query blocks deletion. Only a result of
                        // exactly 0 leads on to the confirmation dialog.
                        num = objFunciones.getSelectQueryInt(CadenasCifradas.Obtener(660668), CadenasCifradas.Obtener(660710), CadenasCifradas.Obtener(490414) + idUsuario, miConexion);
                        if (num == 0)
                        {
                            DialogResult dialogResult = MessageBox.Show(CadenasCifradas.Obtener(661870), CadenasCifradas.Obtener(661968), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (DialogResult.Yes == dialogResult)
                            {
                                // Six delete queries run one after another, each filtered by the
                                // same numeric ID. Four use one condition prefix and two use
                                // another. The deletes are not rolled back if a later one fails.
                                objFunciones.setDeleteQuery(CadenasCifradas.Obtener(12214), CadenasCifradas.Obtener(236496) + idUsuario, miConexion);
                                objFunciones.setDeleteQuery(CadenasCifradas.Obtener(13410), CadenasCifradas.Obtener(236496) + idUsuario, miConexion);
                                objFunciones.setDeleteQuery(CadenasCifradas.Obtener(659090), CadenasCifradas.Obtener(236496) + idUsuario, miConexion);
                                objFunciones.setDeleteQuery(CadenasCifradas.Obtener(156412), CadenasCifradas.Obtener(534126) + idUsuario, miConexion);
                                objFunciones.setDeleteQuery(CadenasCifradas.Obtener(157318), CadenasCifradas.Obtener(534126) + idUsuario, miConexion);
                                objFunciones.setDeleteQuery(CadenasCifradas.Obtener(199488), CadenasCifradas.Obtener(236496) + idUsuario, miConexion);

                                // Resetting the mode, clearing the fields and reloading the list
                                // bring the form back to its browsing state without the deleted
                                // user.
                                modo = CadenasCifradas.Obtener(125542);
                                MessageBox.Show(CadenasCifradas.Obtener(662004), CadenasCifradas.Obtener(661968), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                limpiar();
                                SELECT_Usuarios();
                                tabControl2.SelectedTab = tpDatos;
                            }
                        }
                        else
                        {
                            MessageBox.Show(CadenasCifradas.Obtener(662062), CadenasCifradas.Obtener(111886), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    else
                    {
                        MessageBox.Show(CadenasCifradas.Obtener(662242), CadenasCifradas.Obtener(111886), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    #region NUEVA CONEXIÓN POR MEDIO DE VARIABLES
                    // Reached on every path after the connection was opened, including refusals
                    // and a "No" answer, so the connection is closed once per attempt.
                    objFuncionesConexionSQL.doCerrarConexionSQL(miConexion);
                    #endregion
                }
                else
                {
                    MessageBox.Show(CadenasCifradas.Obtener(662448), CadenasCifradas.Obtener(111886), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                MessageBox.Show(CadenasCifradas.Obtener(662544), CadenasCifradas.Obtener(111886), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void tsbAceptar_Click(object sender, EventArgs e)
        {
            // With no ID the form is creating a user. Otherwise it is editing the one loaded into
            // txtID.
            if (txtID.Text == string.Empty)
            {
                insertarusuario();
            }
            else
            {
                // Starts as Yes so that an edit that does not deactivate the user saves without
                // asking.
                DialogResult dialogResult = DialogResult.Yes;
                // The extra checks apply only when the box was just unchecked on a user saved as
                // active (activoTemp == 1). For example, activoTemp 1 with the box cleared asks
                // for confirmation, while activoTemp 0 with the box cleared saves directly.
                if (!chkActivo.Checked && activoTemp == 1)
                {
                    if (!txtID.Text.Equals(CadenasCifradas.Obtener(112484)))
                    {
                        if (!esFirmaPrincipal(txtID.Text))
                        {
                            dialogResult = MessageBox.Show(CadenasCifradas.Obtener(662614), CadenasCifradas.Obtener(114212), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (DialogResult.Yes == dialogResult)
                            {
                                // Recording the new state here keeps a later save in the same
                                // session from asking again.
                                activoTemp = 0;
                            }
                        }
                        else
                        {
                            // Re-checking the box and setting Cancel reverts the deactivation and
                            // skips modificarusuario, so the other edits on the form are not saved
                            // either.
                            chkActivo.Checked = true;
                            dialogResult = DialogResult.Cancel;
                            MessageBox.Show(CadenasCifradas.Obtener(662714), CadenasCifradas.Obtener(111886), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    else
                    {
                        chkActivo.Checked = true;
                        dialogResult = DialogResult.Cancel;
                        MessageBox.Show(CadenasCifradas.Obtener(662924), CadenasCifradas.Obtener(111886), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                if (DialogResult.Yes == dialogResult)
                {
                    modificarusuario();
                }
            }
        }

        private void tsbCerrar_Click(object sender, EventArgs e)
        {
            // Works in two stages. From any other mode the first click returns to the browsing
            // mode, and only a click made while already browsing closes the form.
            if (modo != CadenasCifradas.Obtener(125542))
            {
                modo = CadenasCifradas.Obtener(125542);
                limpiar();  
                SELECT_Usuarios();
                tsbAgregar.Enabled = true;
                btnBuscarRuta.Enabled = true;
                txtRutaExcel.Enabled = true;
                tsbAceptar.Enabled = false;
                tabControl2.SelectedTab = tpDatos;
            }
            else
            {
                tsbEliminar.Enabled = false;
                tsbPermisos.Enabled = false;
                Close();
            }
        }
        
        private void chkbConfiguracionEspecial_CheckedChanged(object sender, EventArgs e)
        {
            // An Indeterminate state matches neither branch and leaves gbUsuarios as it was.
            if (chkbConfiguracionEspecial.CheckState == CheckState.Checked)
            {
                gbUsuarios.Enabled = true;
            }
            else if (chkbConfiguracionEspecial.CheckState == CheckState.Unchecked)
            {
                gbUsuarios.Enabled = false;
            }
        }

        private void btnBuscarRuta_Click(object sender, EventArgs e)
        {
            string direccion = String.Empty, directorio = String.Empty;
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.InitialDirectory = CadenasCifradas.Obtener(321132);
                ofd.Filter = CadenasCifradas.Obtener(321142);
                // FilterIndex is 1-based, so the dialog starts on the second filter pattern in the
                // filter string.
                ofd.FilterIndex = 2;
                ofd.RestoreDirectory = true;
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    directorio = ofd.FileName;
                    txtRutaExcel.Text = directorio;
                    btnCargarUsuarios.Enabled = true;
                }
                else
                {
                    // Cancelling keeps a path that was picked earlier usable. The load button is
                    // disabled only when no path was ever set.
                    if(txtRutaExcel.Text.Equals(""))
                        btnCargarUsuarios.Enabled = false;
                }
            }
        }

        private void btnCargarUsuarios_Click(object sender, EventArgs e)
        {
            // The length check uses the trimmed text, but File.Exists receives the untrimmed text.
            if (txtRutaExcel.Text.Trim().Length > 0)
            {
                if (File.Exists(txtRutaExcel.Text))
                {
                    // The file is read first. The form is then reset and the cleared path disables
                    // the load button until a new file is picked.
                    LeerArchivoExcel();
                    limpiar();
                    SELECT_Usuarios();
                    modo = CadenasCifradas.Obtener(125542);
                    MessageBox.Show(CadenasCifradas.Obtener(663024), CadenasCifradas.Obtener(123898), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtRutaExcel.Text = "";
                    btnCargarUsuarios.Enabled = false;
                }
                else
                {
                    MessageBox.Show(CadenasCifradas.Obtener(663110), CadenasCifradas.Obtener(663234), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                MessageBox.Show(CadenasCifradas.Obtener(663252), CadenasCifradas.Obtener(189870), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void btnDelegarFirmas_Click(object sender, EventArgs e)
        {
            // Expects txtID to hold a numeric ID. Convert.ToInt32 throws a FormatException for
            // empty or non-numeric text. ShowDialog blocks this form until the dialog closes.
            frmDelegarFirmas formulario = new frmDelegarFirmas(Convert.ToInt32(txtID.Text),empresa,formatoFecha);
            formulario.ShowDialog();
        }
    }
}
