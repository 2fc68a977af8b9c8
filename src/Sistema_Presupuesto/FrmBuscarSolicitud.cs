/*
 * Searches the SolM requests by exact folio or by text inside the observation and shows the
 * matches in a grid, newest first. Accepting a row, by toolbar button or double click, asks the
 * owning menu to open that request and closes with DialogResult.OK. The caller must set menu
 * before the user accepts, because tsbAceptar_Click dereferences it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    public partial class FrmBuscarSolicitud : Form
    {
        private clsFunciones objFunciones = new clsFunciones();
        private clsFuncionesConexionSQL objFuncionesConexionSQL = new clsFuncionesConexionSQL();
        /// <summary>
        /// If still empty when a search runs, it is filled from getEmpresa.
        /// </summary>
        public string empresa;
        /// <summary>
        /// Set to the chosen row's Folio only on accept.
        /// </summary>
        public int idSolicitud = 0;
        public frmMenuPrincipal menu;

        public FrmBuscarSolicitud()
        {
            InitializeComponent();
            // Pressing Enter runs the search.
            AcceptButton = btnBuscar;
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(empresa)) empresa = objFuncionesConexionSQL.getEmpresa();
            // Quotes are doubled before either filter is built.
            string texto = txtBuscar.Text.Trim().Replace("'", "''");
            int folio;
            // Numeric text matches the folio exactly, so "125" gives sol.idSolicitud = 125. Other
            // text becomes a substring LIKE in which [, % and _ are bracketed to match literally,
            // so "50%" gives LIKE '%50[%]%'. "[" is escaped first so the brackets added later are
            // not escaped again. Empty text matches every non-null observation.
            string filtro = int.TryParse(texto, out folio)
                ? "sol.idSolicitud = " + folio.ToString()
                : "sol.observ1 LIKE '%" + texto.Replace("[", "[[]").Replace("%", "[%]").Replace("_", "[_]") + "%'";
            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            // Without a connection the grid keeps its previous rows and no message is shown.
            if (conexion == null) return;
            // Las solicitudes que guarda frmSolicitud (SolM), con su observación.
            DataTable dt = objFunciones.SELECT_DataTable("SELECT sol.idSolicitud AS Folio, sol.FechaSolicitud AS Fecha, sol.idUsuario AS Usuario, sol.observ1 AS Comentario, sol.ITEstatus AS Estatus " +
                "FROM SolM sol WHERE " + filtro + " ORDER BY sol.idSolicitud DESC", conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            dgvSolicitudes.DataSource = dt;
            if (dt.Rows.Count == 0)
                MessageBox.Show("No se encontraron solicitudes.", "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void dgvSolicitudes_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks have RowIndex -1 and are ignored.
            if (e.RowIndex >= 0) tsbAceptar_Click(sender, e);
        }

        private void tsbAceptar_Click(object sender, EventArgs e)
        {
            if (dgvSolicitudes.CurrentRow == null) return;
            // Cells[0] is Folio and Cells[2] is Usuario because of the SELECT column order.
            // Reordering the query breaks these indexes.
            idSolicitud = Convert.ToInt32(dgvSolicitudes.CurrentRow.Cells[0].Value);
            // Abre la solicitud elegida como el doble clic en la pestaña de solicitudes del menú.
            menu.abrirSolicitud(idSolicitud.ToString(), dgvSolicitudes.CurrentRow.Cells[2].Value.ToString());
            DialogResult = DialogResult.OK;
            Close();
        }

        private void tsbCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
