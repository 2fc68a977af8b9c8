/*
 * Dialog to view or edit eight extra values of a document: three texts, four amounts and one date,
 * kept in camposExtras in that order. The constructor copies the caller's values into a fresh
 * eight-slot array with defaults. Load fills the controls, makes them read-only in consultation
 * mode, then sets labels and enables fields from the newest TBL_CAMPOS_EXTRAS setup row. Accept
 * validates and writes the values back into camposExtras, which the caller reads after
 * DialogResult.OK.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    public partial class frmCamposExtras : Form
    {
        clsFuncionesConexionSQL objConexion = new clsFuncionesConexionSQL();
        clsFunciones objFunciones = new clsFunciones();

        // 0-2 textos extra, 3-6 importes extra, 7 fecha extra (fecha corta del equipo)
        public string[] camposExtras;
        /// <summary>
        /// Pattern used as a second attempt to parse the stored date.
        /// </summary>
        private string formatoFecha;
        private string empresa;
        /// <summary>
        /// True opens the dialog read-only, with Accept disabled.
        /// </summary>
        private bool consulta;

        public frmCamposExtras(string[] camposExtras, string formatoFecha, string empresa, bool consulta)
        {
            InitializeComponent();
            this.camposExtras = new string[8];
            for (int i = 0; i < 8; i++)
                this.camposExtras[i] = (camposExtras != null && i < camposExtras.Length && camposExtras[i] != null) ? camposExtras[i] : (i >= 3 && i <= 6 ? "0" : "");
            this.formatoFecha = formatoFecha;
            this.empresa = empresa;
            this.consulta = consulta;
        }

        private TextBox[] cajas()
        {
            // Order matches camposExtras 0 to 6; the date picker is handled separately.
            return new TextBox[] { txtTE1, txtTE2, txtTE3, txtIE1, txtIE2, txtIE3, txtIE4 };
        }

        private Label[] etiquetas()
        {
            return new Label[] { lblTE1, lblTE2, lblTE3, lblIE1, lblIE2, lblIE3, lblIE4, lblFE1 };
        }

        private void frmCamposExtras_Load(object sender, EventArgs e)
        {
            TextBox[] txt = cajas();
            for (int i = 0; i < 7; i++)
            {
                txt[i].Text = camposExtras[i];
                txt[i].ReadOnly = consulta;
            }
            DateTime fecha;
            // Tries the current culture first, then formatoFecha exactly; if neither parses, the
            // picker keeps its default date.
            if (DateTime.TryParse(camposExtras[7], out fecha) || DateTime.TryParseExact(camposExtras[7], formatoFecha ?? "", null, DateTimeStyles.None, out fecha))
            {
                // Dates before the picker's minimum are raised to it so the Value assignment is
                // accepted.
                if (fecha < dtpFE1.MinDate) fecha = dtpFE1.MinDate;
                dtpFE1.Value = fecha;
            }
            dtpFE1.Enabled = !consulta;
            btnAceptar.Enabled = !consulta;
            cargarEtiquetas();
        }

        private void cargarEtiquetas()
        {
            SqlConnection conn = objConexion.doConexionSQLContabilidad(empresa);
            if (conn == null)
                return;
            // Any error while reading the setup is swallowed and the designer labels remain;
            // finally closes the connection in every case.
            try
            {
                // Newest setup row first; columns come in pairs of caption and flag, one pair per
                // field.
                DataTable dt = objFunciones.getSelectQueryBusquedaGrid("TBL_CAMPOS_EXTRAS", "c_te_campo1, t_te_campo1, c_te_campo2, t_te_campo2, c_te_campo3, t_te_campo3, c_ie_campo1, t_ie_campo1, c_ie_campo2, t_ie_campo2, c_ie_campo3, t_ie_campo3, c_ie_campo4, t_ie_campo4, c_fe_campo1, t_fe_campo1", "1 = 1 order by id_camposextras desc", conn);
                if (dt != null && dt.Rows.Count > 0)
                {
                    Label[] lbl = etiquetas();
                    Control[] ctl = new Control[] { txtTE1, txtTE2, txtTE3, txtIE1, txtIE2, txtIE3, txtIE4, dtpFE1 };
                    for (int i = 0; i < 8; i++)
                    {
                        // Field i uses columns i*2 and i*2+1, e.g. i = 3 reads c_ie_campo1 and
                        // t_ie_campo1 for txtIE1.
                        string nombre = dt.Rows[0][i * 2].ToString().Trim();
                        if (nombre.Length > 0)
                            lbl[i].Text = nombre;
                        // Only the exact text "Marcado" enables a field; any other value disables
                        // its label and its control, even outside consultation mode.
                        bool activo = dt.Rows[0][i * 2 + 1].ToString().Equals("Marcado");
                        lbl[i].Enabled = activo;
                        if (!activo)
                            ctl[i].Enabled = false;
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                objConexion.doCerrarConexionSQL(conn);
            }
        }

        /// <summary>
        /// Typing filter for amount boxes: digits and control keys pass, one '.' is allowed, and
        /// '-' only at the start when none exists yet. Pasted text is not filtered, so btnAceptar
        /// parses again.
        /// </summary>
        private void txtImporte_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox txt = (TextBox)sender;
            if (char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar))
                return;
            if (e.KeyChar == '.' && !txt.Text.Contains("."))
                return;
            if (e.KeyChar == '-' && txt.SelectionStart == 0 && !txt.Text.Contains("-"))
                return;
            e.Handled = true;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            TextBox[] txt = cajas();
            for (int i = 0; i < 7; i++)
            {
                string valor = txt[i].Text.Trim();
                // Amounts (3 to 6): empty becomes "0", otherwise they must parse with the
                // invariant culture, so "12.5" passes and "12,5" fails. Texts (0 to 2) have single
                // quotes removed.
                if (i >= 3)
                {
                    double num;
                    if (valor.Length == 0)
                        valor = "0";
                    else if (!double.TryParse(valor, NumberStyles.Float, CultureInfo.InvariantCulture, out num))
                    {
                        MessageBox.Show("El valor de " + etiquetas()[i].Text + " debe ser numérico.", "Campos Extras", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txt[i].Focus();
                        // Slots before the invalid one have already been overwritten in
                        // camposExtras.
                        return;
                    }
                }
                else
                    valor = valor.Replace("'", "");
                camposExtras[i] = valor;
            }
            // Saved as the current culture's short date, which Load's first TryParse reads back.
            camposExtras[7] = dtpFE1.Value.ToShortDateString();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
