/*
 * Lists the company's address records, lets the user pick one, edit its parts and accept them. The
 * caller sets empresaDF before showing the form, then reads AceptarDir, which becomes "1" only
 * after a non-empty address is accepted, and the returned address fields. Clicking a grid row
 * copies its five columns into the text boxes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    // Elige la dirección fiscal de la empresa (domicilios de la empresa en CONTPAQi, admDomicilios) y permite ajustarla.
    public partial class frmDireccionFiscal : Form
    {
        clsFuncionesConexionSQL objConexion = new clsFuncionesConexionSQL();
        clsFunciones objFunciones = new clsFunciones();

        /// <summary>
        /// Company key used on Load to open the connection; the caller must set it before the form
        /// is shown.
        /// </summary>
        public string empresaDF = "";
        /// <summary>
        /// "1" after acceptance, and "0" otherwise, including when the window is closed without
        /// accepting.
        /// </summary>
        public string AceptarDir = "0";
        public string direccionA = "";
        public string ciudadA = "";
        public string estadoA = "";
        public string paisA = "";
        public string CPA = "";

        public frmDireccionFiscal()
        {
            InitializeComponent();
        }

        private void frmDireccionFiscal_Load(object sender, EventArgs e)
        {
            AceptarDir = "0";
            DataTable dt = null;
            SqlConnection conn = objConexion.doConexionSQLContabilidad(empresaDF);
            if (conn != null)
            {
                try
                {
                    // Builds one address line from street and number, adding " INT. " and ", COL.
                    // " only for a non-blank interior number or colony. For example, street X,
                    // number 10, interior B and colony Y give "X 10 INT. B, COL. Y".
                    dt = objFunciones.getSelectQueryBusquedaGrid("admDomicilios",
                        "RTRIM(CNOMBRECALLE) + ' ' + RTRIM(CNUMEROEXTERIOR) + CASE WHEN RTRIM(CNUMEROINTERIOR) <> '' THEN ' INT. ' + RTRIM(CNUMEROINTERIOR) ELSE '' END + CASE WHEN RTRIM(CCOLONIA) <> '' THEN ', COL. ' + RTRIM(CCOLONIA) ELSE '' END AS Direccion, "
                        + "RTRIM(CCIUDAD) AS Ciudad, RTRIM(CESTADO) AS Estado, RTRIM(CPAIS) AS Pais, RTRIM(CCODIGOPOSTAL) AS CP",
                        "CTIPOCATALOGO = 4 ORDER BY CTIPODIRECCION", conn);
                }
                catch (Exception)
                {
                    // A failed query leaves an empty grid, so the address can still be typed by
                    // hand.
                    dt = null;
                }
                finally
                {
                    objConexion.doCerrarConexionSQL(conn);
                }
            }
            dgvDirecciones.DataSource = dt ?? new DataTable();
            // The first address is shown by default.
            if (dt != null && dt.Rows.Count > 0)
                mostrar(0);
        }

        private void mostrar(int fila)
        {
            // Ignores header clicks (RowIndex -1) and grids that lack the five expected columns.
            if (fila < 0 || fila >= dgvDirecciones.Rows.Count || dgvDirecciones.Columns.Count < 5)
                return;
            DataGridViewRow r = dgvDirecciones.Rows[fila];
            // The cell order matches the query columns: address, city, state, country, postal
            // code.
            txtDireccion.Text = Convert.ToString(r.Cells[0].Value);
            txtCiudad.Text = Convert.ToString(r.Cells[1].Value);
            txtEstado.Text = Convert.ToString(r.Cells[2].Value);
            txtPais.Text = Convert.ToString(r.Cells[3].Value);
            txtCP.Text = Convert.ToString(r.Cells[4].Value);
        }

        private void dgvDirecciones_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            mostrar(e.RowIndex);
        }

        private void tsbAceptar_Click(object sender, EventArgs e)
        {
            if (txtDireccion.Text.Trim().Length == 0)
            {
                MessageBox.Show("Capture o seleccione la dirección.", "Dirección fiscal", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            direccionA = txtDireccion.Text.Trim();
            ciudadA = txtCiudad.Text.Trim();
            estadoA = txtEstado.Text.Trim();
            paisA = txtPais.Text.Trim();
            CPA = txtCP.Text.Trim();
            AceptarDir = "1";
            Close();
        }

        private void tsbCerrar_Click(object sender, EventArgs e)
        {
            AceptarDir = "0";
            Close();
        }
    }
}
