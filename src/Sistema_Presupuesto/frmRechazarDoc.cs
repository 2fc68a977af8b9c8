/*
 * Shows a form that either takes a new rejection note for a document or displays one already
 * stored, depending on the consulta flag passed to the constructor. The constructor picks the
 * layout for that mode, and the Load handler opens the connection kept in conFRD and, in consult
 * mode, fills the labels from the first matching Historial row. In entry mode, the Accept button
 * requires a non-blank note, writes a Historial row unless tipoPro is 3, and may send a
 * notification before closing the connection and returning OK. In consult mode, Accept just closes
 * the connection and the form.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;

namespace Sistema_Presupuesto
{
    public partial class frmRechazarDoc : Form
    {
        int idUsuario, idTipoDoc, idDoc, tipoPro;
        bool consulta;
        string empresa;
        string formatoSQL;

        SqlConnection conFRD;
        clsFuncionesConexionSQL objFuncionesConexionSQL;
        clsFunciones objFunciones;

        public frmRechazarDoc(string empresa, string formatoSQL, int idUsuario, int idTipoDoc, int idDoc, int tipoPro, bool consulta)
        {
            this.empresa = empresa;
            this.formatoSQL = formatoSQL;
            this.idUsuario = idUsuario;
            this.idTipoDoc = idTipoDoc;
            this.idDoc = idDoc;
            this.tipoPro = tipoPro;
            this.consulta = consulta;
            InitializeComponent();

            // Consult mode makes the note read-only and removes the notification option, because
            // nothing is written in this mode.
            if (consulta)
            {
                rtbObservacion.Enabled = false;
                chkEnvConf.Checked = false;
                chkEnvConf.Enabled = false;
                chkEnvConf.Visible = false;
            }
            else
            {
                // Entry mode hides the header rows and moves the note label and box up to y=40 and
                // y=63, where the header rows sat, then shrinks the window.
                lblDoc.Visible = false;
                lblInfoDoc.Visible = false;
                lblFecha.Visible = false;
                lblInfoFecha.Visible = false;
                lblUsuario.Visible = false;
                lblInfoUsuario.Visible = false;
                lblObservacion.Left = 8;
                lblObservacion.Top = 40;
                rtbObservacion.Left = 12;
                rtbObservacion.Top = 63;
                chkEnvConf.Left = 338;
                chkEnvConf.Top = 39;
                Size = new System.Drawing.Size(537,247);
            }

            // This only changes the title. The same tipoPro value also skips the Historial insert
            // on Accept.
            if (tipoPro == 3)
            {
                Text = "Enviar a Revisión a la Jefatura";
            }
            // This runs after the mode block, so in entry mode it overrides the designer's checked
            // default. The notification is kept only for document type 3, which the query's case
            // labels 'Compromiso'.
            if (idTipoDoc != 3)
            {
                chkEnvConf.Checked = false;
                chkEnvConf.Enabled = false;
                chkEnvConf.Visible = false;
            }

            // Called after InitializeComponent so these window settings replace the designer's.
            // Hiding the control box leaves the toolbar button as the visible way out.
            configVent();
        }

        private void frmRechazarDoc_Load(object sender, EventArgs e)
        {
            objFuncionesConexionSQL = new clsFuncionesConexionSQL();
            objFunciones = new clsFunciones();

            // The connection stays open in conFRD until tsbAceptar_Click closes it.
            conFRD = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            if (consulta)
            {
                // Nombre is built from the user id, not a stored name, so idUsuario 15 yields "(
                // 15 )". Movement type 4 is the same value the insert writes, so this finds rows
                // created by this form.
                DataTable datosRechazo = objFunciones.getSelectQueryBusquedaGrid(
                    "Historial",
                    "'( ' + '" + idUsuario.ToString() + "' + ' ) ' AS Nombre, " +
                    "case " +
                    "when IdTipoDocumento = 1 then 'Presupuesto' " +
                    "when IdTipoDocumento = 2 then 'Partida' " +
                    "when IdTipoDocumento = 3 then 'Compromiso' " +
                    "when IdTipoDocumento = 4 then 'Solicitud' " +
                    "end as Doc, " +
                    "FechaSistema as Fecha,  " +
                    "Motivo ",
                    "where IdTipoMovimiento = 4 and IdTipoDocumento = " + idTipoDoc.ToString() + " and " +
                    "IdDocumento = " + idDoc.ToString(),
                    conFRD);

                // If several rejections match, only the first returned row is shown.
                if (datosRechazo != null && datosRechazo.Rows.Count > 0)
                {
                    lblInfoUsuario.Text = datosRechazo.Rows[0][0].ToString();
                    lblInfoDoc.Text = datosRechazo.Rows[0][1].ToString();
                    // The date is formatted with the current culture's short date pattern.
                    lblInfoFecha.Text = string.Format(CultureInfo.CurrentCulture, "{0:d}", datosRechazo.Rows[0][2]);
                    rtbObservacion.Text = datosRechazo.Rows[0][3].ToString();
                }
                else
                {
                    // Clearing the labels removes the designer placeholder texts such as "label1".
                    lblInfoUsuario.Text = "";
                    lblInfoDoc.Text = "";
                    lblInfoFecha.Text = "";
                    MessageBox.Show("Error al obtener los datos del Rechazo",
                    "Mensaje Información",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                }
            }
        }

        private void configVent()
        {
            ControlBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Location = Screen.PrimaryScreen.WorkingArea.Location;
            FormBorderStyle = FormBorderStyle.FixedSingle;
        }

        private void tsbAceptar_Click(object sender, EventArgs e)
        {
            if (!consulta)
            {
                // Trim makes a note of only spaces count as empty.
                if (!rtbObservacion.Text.Trim().Equals(""))
                {
                    if (tipoPro != 3)
                    {
                        // Single quotes in the note are doubled so that they stay inside the SQL
                        // string literal.
                        objFunciones.setInsertQuery(
                            "Historial",
                            "Idusuario,IdTipoDocumento,IdDocumento,Motivo,IdTipoMovimiento,FechaSistema",
                            idUsuario.ToString() + "," +
                            idTipoDoc.ToString() + "," +
                            idDoc.ToString() + "," +
                            "'" + rtbObservacion.Text.Replace("'", "''") + "', " +
                            "4, " +
                            "'" + DateTime.Today.ToString(formatoSQL) + "'",
                            conFRD
                        );
                    }

                    if (chkEnvConf.Checked == true)
                    {
                        // The object is created only for its constructor's work and is not kept.
                        new ClsEnvioCorreo(idTipoDoc, tipoPro, idUsuario, idDoc, 0, rtbObservacion.Text, "", conFRD, "");
                    }

                    objFuncionesConexionSQL.doCerrarConexionSQL(conFRD);
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    MessageBox.Show("No se ha ingresado la observación de rechazo",
                    "Mensaje Información",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                }
            }
            else
            {
                // Consult mode writes nothing and returns no OK result.
                objFuncionesConexionSQL.doCerrarConexionSQL(conFRD);
                Close();
            }
        }
    }
}
