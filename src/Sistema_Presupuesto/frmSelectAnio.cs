/*
 * Asks for a budget year. The user either picks one from the years passed in or, in add mode,
 * enters a new year between 2000 and 2100. On OK, the public anio and agrePre fields carry the
 * choice. Cancelling leaves anio at 0.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    public partial class frmSelectAnio : Form
    {
        private bool soloConsulta;
        private DataTable dtAnios;

        public int anio;
        /// <summary>
        /// True only when an existing year is chosen in add mode. False for a new year or in
        /// modification mode.
        /// </summary>
        public bool agrePre;

        // agregar (alta de presupuesto): se elige un año existente, para agregarle partidas (agrePre), o un año nuevo;
        // si no (modificación), sólo un año existente.
        public frmSelectAnio(bool agregar, DataTable dtAnios)
        {
            InitializeComponent();
            this.soloConsulta = !agregar;
            this.dtAnios = dtAnios;
        }

        private void frmSelectAnio_Load(object sender, EventArgs e)
        {
            anio = 0;
            agrePre = false;
            if (dtAnios != null)
                foreach (DataRow r in dtAnios.Rows)
                {
                    int a;
                    // Only the first column is read. Values that are not whole numbers, and
                    // repeats, are skipped.
                    if (int.TryParse(r[0].ToString().Trim(), out a) && !cbAnio.Items.Contains(a))
                        cbAnio.Items.Add(a);
                }
            if (cbAnio.Items.Count > 0)
                cbAnio.SelectedIndex = cbAnio.Items.Count - 1;
            nudAnioNuevo.Minimum = 2000;
            nudAnioNuevo.Maximum = 2100;
            // Proposes next year, clamped to the control's 2000 to 2100 range so setting Value
            // can't throw.
            nudAnioNuevo.Value = Math.Min(2100, Math.Max(2000, DateTime.Now.Year + 1));
            chkAgregar.Visible = !soloConsulta;
            nudAnioNuevo.Visible = !soloConsulta;
            nudAnioNuevo.Enabled = false;
        }

        private void chkAgregar_CheckedChanged(object sender, EventArgs e)
        {
            nudAnioNuevo.Enabled = chkAgregar.Checked;
            cbAnio.Enabled = !chkAgregar.Checked;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            if (chkAgregar.Checked)
            {
                int nuevo = (int)nudAnioNuevo.Value;
                // A new year already in the list is refused, and the dialog stays open.
                if (cbAnio.Items.Contains(nuevo))
                {
                    MessageBox.Show("Ya existe un presupuesto para el año " + nuevo + ".", "Presupuestos", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                anio = nuevo;
                agrePre = false;
            }
            else
            {
                if (cbAnio.SelectedItem == null)
                {
                    MessageBox.Show("Seleccione un año.", "Presupuestos", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // Items were added as int, so this cast matches them.
                anio = (int)cbAnio.SelectedItem;
                agrePre = !soloConsulta;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            anio = 0;
            agrePre = false;
            Close();
        }
    }
}
