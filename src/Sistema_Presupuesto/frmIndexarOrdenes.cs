/*
 * Lists the base tables in the accounting database whose names match purchase-order patterns, with
 * their row counts. It then rebuilds all indexes and updates statistics on the tables the user
 * leaves ticked. Loading and indexing each open their own connection and close it afterwards.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    public partial class frmIndexarOrdenes : Form
    {
        private clsFunciones objFunciones = new clsFunciones();
        private clsFuncionesConexionSQL objFuncionesConexionSQL = new clsFuncionesConexionSQL();
        private string rutaEmpresa;
        private DataTable dtTablas;

        public frmIndexarOrdenes(string rutaEmpresa)
        {
            InitializeComponent();
            this.rutaEmpresa = rutaEmpresa;
        }

        private void frmIndexarOrdenes_Load(object sender, EventArgs e)
        {
            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(rutaEmpresa);
            if (conexion == null) return;
            // Every table starts ticked. Row counts sum sys.partitions for index_id 0 or 1 only,
            // so nonclustered indexes don't multiply the count.
            dtTablas = objFunciones.SELECT_DataTable("SELECT CAST(1 AS bit) AS Indexar, t.TABLE_NAME AS Tabla, " +
                "(SELECT SUM(p.rows) FROM sys.partitions p WHERE p.object_id = OBJECT_ID(QUOTENAME(t.TABLE_SCHEMA) + '.' + QUOTENAME(t.TABLE_NAME)) AND p.index_id IN (0, 1)) AS Registros " +
                "FROM INFORMATION_SCHEMA.TABLES t WHERE t.TABLE_TYPE = 'BASE TABLE' AND (t.TABLE_NAME LIKE '%orden%compra%' OR t.TABLE_NAME LIKE '%OC%') ORDER BY t.TABLE_NAME", conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            dgvTablas.DataSource = dtTablas;
            // Only the first column, Indexar, can be edited.
            foreach (DataGridViewColumn columna in dgvTablas.Columns) columna.ReadOnly = columna.Index != 0;
            lblEstado.Text = dtTablas.Rows.Count.ToString() + " tablas de órdenes de compra.";
        }

        private void tsbIndexar_Click(object sender, EventArgs e)
        {
            if (dtTablas == null) return;
            // Commits a pending checkbox edit so the last click counts.
            dgvTablas.EndEdit();
            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(rutaEmpresa);
            if (conexion == null) return;
            int indexadas = 0;
            Cursor = Cursors.WaitCursor;
            foreach (DataRow fila in dtTablas.Rows)
            {
                // Skips unticked rows and any row whose Indexar value is not a bool.
                if (!(fila["Indexar"] is bool) || !(bool)fila["Indexar"]) continue;
                // Doubling ] keeps the name valid inside the square brackets; for example, a]b
                // becomes [a]]b].
                string tabla = fila["Tabla"].ToString().Replace("]", "]]");
                lblEstado.Text = "Indexando " + fila["Tabla"] + "...";
                // Refresh repaints the label immediately, because the loop runs on the UI thread.
                lblEstado.Refresh();
                // The count grows only for tables where CREATE_Entorno returns true.
                if (objFunciones.CREATE_Entorno("ALTER INDEX ALL ON [" + tabla + "] REBUILD; UPDATE STATISTICS [" + tabla + "];", conexion)) indexadas++;
            }
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            Cursor = Cursors.Default;
            lblEstado.Text = "Tablas indexadas: " + indexadas.ToString();
            MessageBox.Show("Se indexaron " + indexadas.ToString() + " tablas.", "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void tsbCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
