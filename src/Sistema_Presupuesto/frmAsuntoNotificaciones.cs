/*
 * Edits the notification settings kept in tb_ConfiguracionNotificacion: three subject and text
 * pairs, a header color and the path of a logo image. Load reads one row and sets
 * existeConfiguracion; saving updates when a row exists and inserts when none does, so once an
 * insert succeeds later saves become updates. The caller must set empresa before the form loads.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    public partial class frmAsuntoNotificaciones : Form
    {
        private const string tablaNotificacion = "tb_ConfiguracionNotificacion";
        private clsFunciones objFunciones = new clsFunciones();
        private clsFuncionesConexionSQL objFuncionesConexionSQL = new clsFuncionesConexionSQL();
        public string empresa;
        /// <summary>
        /// Decides between UPDATE and INSERT; set when Load finds a row or when a save succeeds.
        /// </summary>
        private bool existeConfiguracion = false;

        public frmAsuntoNotificaciones()
        {
            InitializeComponent();
        }

        private void frmAsuntoNotificaciones_Load(object sender, EventArgs e)
        {
            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            // Without a connection the fields stay empty and the next save inserts.
            if (conexion == null) return;
            // Fields are read by position 0 to 7 in the order of this SELECT.
            DataTable dt = objFunciones.SELECT_DataTable("SELECT TOP 1 Asunto1, Texto1, Asunto2, Texto2, Asunto3, Texto3, ColorHeader, LogoTitulo FROM " + tablaNotificacion, conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            if (dt.Rows.Count == 0) return;
            existeConfiguracion = true;
            DataRow fila = dt.Rows[0];
            txtAsunto1.Text = Convert.ToString(fila[0]);
            txtTexto1.Text = Convert.ToString(fila[1]);
            txtAsunto2.Text = Convert.ToString(fila[2]);
            txtTexto2.Text = Convert.ToString(fila[3]);
            txtAsunto3.Text = Convert.ToString(fila[4]);
            txtTexto3.Text = Convert.ToString(fila[5]);
            try
            {
                // The stored color is parsed as an HTML color such as "#1F4E79"; an empty value
                // keeps the current panel color, and a value that cannot be parsed falls back to
                // the system control color.
                if (Convert.ToString(fila[6]).Trim().Length > 0) pnlColor.BackColor = ColorTranslator.FromHtml(Convert.ToString(fila[6]).Trim());
            }
            catch (Exception)
            {
                pnlColor.BackColor = SystemColors.Control;
            }
            txtLogoTitulo.Text = Convert.ToString(fila[7]);
        }

        private static string valorSQL(string texto)
        {
            return "'" + texto.Trim().Replace("'", "''") + "'";
        }

        private void tsbGuardar_Click(object sender, EventArgs e)
        {
            // Rebuilding the color from R, G and B drops alpha and any color name, so ToHtml
            // returns a hex value like "#FF0000" rather than a name like "Red".
            string color = ColorTranslator.ToHtml(Color.FromArgb(pnlColor.BackColor.R, pnlColor.BackColor.G, pnlColor.BackColor.B));
            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            if (conexion == null) return;
            bool error;
            // The UPDATE has no WHERE clause, so it writes every row of the table.
            if (existeConfiguracion)
                error = objFunciones.setUpdateQuery("UPDATE " + tablaNotificacion + " SET Asunto1 = " + valorSQL(txtAsunto1.Text) + ", Texto1 = " + valorSQL(txtTexto1.Text) +
                    ", Asunto2 = " + valorSQL(txtAsunto2.Text) + ", Texto2 = " + valorSQL(txtTexto2.Text) + ", Asunto3 = " + valorSQL(txtAsunto3.Text) +
                    ", Texto3 = " + valorSQL(txtTexto3.Text) + ", ColorHeader = " + valorSQL(color) + ", LogoTitulo = " + valorSQL(txtLogoTitulo.Text), conexion);
            else
                error = objFunciones.setInsertQuery(tablaNotificacion, "Asunto1, Texto1, Asunto2, Texto2, Asunto3, Texto3, ColorHeader, LogoTitulo",
                    valorSQL(txtAsunto1.Text) + ", " + valorSQL(txtTexto1.Text) + ", " + valorSQL(txtAsunto2.Text) + ", " + valorSQL(txtTexto2.Text) + ", " +
                    valorSQL(txtAsunto3.Text) + ", " + valorSQL(txtTexto3.Text) + ", " + valorSQL(color) + ", " + valorSQL(txtLogoTitulo.Text), conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            if (!error)
            {
                existeConfiguracion = true;
                MessageBox.Show("Configuración guardada.", "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btnColor_Click(object sender, EventArgs e)
        {
            colorDialog1.Color = pnlColor.BackColor;
            if (colorDialog1.ShowDialog(this) == DialogResult.OK) pnlColor.BackColor = colorDialog1.Color;
        }

        private void btnLogo_Click(object sender, EventArgs e)
        {
            // Only the file path is stored, not the image itself.
            using (OpenFileDialog dialogo = new OpenFileDialog())
            {
                dialogo.Filter = "Imágenes (*.png;*.jpg)|*.png;*.jpg;*.jpeg";
                if (dialogo.ShowDialog(this) == DialogResult.OK) txtLogoTitulo.Text = dialogo.FileName;
            }
        }

        private void tsbCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
