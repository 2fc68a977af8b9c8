/*
 * Lists the projects with code, name, dates, status and a count of budget movements, lets the user
 * filter them by text and closes on a choice. One query loads the list. Choosing with the button
 * or a double-click sets estatus true and DialogResult OK.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    public partial class FrmProyectos : Form
    {
        clsFuncionesConexionSQL objConexion = new clsFuncionesConexionSQL();
        clsFunciones objFunciones = new clsFunciones();

        public string empresa = "";
        public bool estatus;
        private DataTable dtProyectos;

        public FrmProyectos()
        {
            InitializeComponent();
        }

        // Columnas: ID, Codigo, Nombre, FechaAlta, FechaBaja, Estatus, TieneMovs
        private void FrmProyectos_Load(object sender, EventArgs e)
        {
            // Reset on each load so that only a choice made in this showing counts.
            estatus = false;
            SqlConnection conn = objConexion.doConexionSQLContabilidad(empresa);
            if (conn == null)
                return;
            try
            {
                // TieneMovs counts this project's rows in Presupuesto_Ejercido; it is hidden in
                // the grid but stays in the bound table.
                dtProyectos = objFunciones.getSelectQueryBusquedaGrid(
                    "SELECT P.IDProyecto AS ID, P.tNumProy AS Codigo, P.Descripcion AS Nombre, P.tFecAlta AS FechaAlta, P.tFecFin AS FechaBaja, "
                    + "CASE WHEN P.Activo = 1 THEN 'Activo' ELSE 'Inactivo' END AS Estatus, "
                    + "(SELECT COUNT(1) FROM Presupuesto_Ejercido PE WHERE PE.IDProyecto = P.IDProyecto) AS TieneMovs "
                    + "FROM Proyecto P ORDER BY P.tNumProy", conn);
            }
            finally
            {
                objConexion.doCerrarConexionSQL(conn);
            }
            // A failed query leaves an empty table, so the grid and the filter still work.
            if (dtProyectos == null)
                dtProyectos = new DataTable();
            dgvProyectos.DataSource = dtProyectos;
            if (dgvProyectos.Columns.Contains("ID"))
                dgvProyectos.Columns["ID"].Visible = false;
            if (dgvProyectos.Columns.Contains("TieneMovs"))
                dgvProyectos.Columns["TieneMovs"].Visible = false;
            if (dgvProyectos.Columns.Contains("Nombre"))
                dgvProyectos.Columns["Nombre"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        private void txtBuscar_TextChanged(object sender, EventArgs e)
        {
            if (dtProyectos == null || !dtProyectos.Columns.Contains("Nombre"))
                return;
            // Escapes the text for a DataView LIKE filter: quotes are doubled and [, % and * are
            // bracketed so they match literally, e.g. "50%" becomes "50[%]".
            string texto = txtBuscar.Text.Trim().Replace("'", "''").Replace("[", "[[]").Replace("%", "[%]").Replace("*", "[*]");
            dtProyectos.DefaultView.RowFilter = texto.Length == 0 ? "" : "Codigo LIKE '%" + texto + "%' OR Nombre LIKE '%" + texto + "%'";
        }

        private void seleccionar()
        {
            if (dgvProyectos.CurrentRow == null)
            {
                MessageBox.Show("Seleccione un proyecto.", "Proyectos", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            estatus = true;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void tsbAceptar_Click(object sender, EventArgs e)
        {
            seleccionar();
        }

        private void dgvProyectos_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores double-clicks on the column header, whose row index is -1.
            if (e.RowIndex >= 0)
                seleccionar();
        }

        private void tsbCerrar_Click(object sender, EventArgs e)
        {
            estatus = false;
            Close();
        }
    }
}
