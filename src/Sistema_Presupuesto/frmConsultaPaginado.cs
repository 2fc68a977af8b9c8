/*
 * Shows a searchable picker, 50 rows per page, over either a caller-supplied SELECT or a built-in
 * product or project query, and hands back the chosen row through getters. On Load the full result
 * is read once into dtDatos. Each keystroke re-filters it in memory into dtFiltrados and returns
 * to the first page, and mostrarPagina copies only the current page's rows into the grid. The grid
 * relies on column position: 0 is the hidden id, 1 the code, 2 the name, and any later columns are
 * hidden but still read by seleccionar.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    public partial class frmConsultaPaginado : Form
    {
        clsFuncionesConexionSQL objConexion = new clsFuncionesConexionSQL();
        clsFunciones objFunciones = new clsFunciones();

        /// <summary>
        /// Rows per page; totalPaginas and mostrarPagina both derive the page bounds from this
        /// value.
        /// </summary>
        private const int tamanioPagina = 50;
        private string empresa;
        private string titulo;
        private int tipo;
        private bool soloActivos;
        private DataTable dtDatos;
        private DataTable dtFiltrados;
        private int pagina;

        /// <summary>
        /// Selection results, filled by seleccionar and read through the getters after
        /// DialogResult.OK; campoExtra stays "0" when the row has no extra column.
        /// </summary>
        private int id;
        private string codigo = "";
        private string nombre = "";
        private string campoExtra = "0";
        public bool validaProyecto;

        // titulo: título de la ventana o la consulta a mostrar (columnas: id, código, nombre[, valida][, campo extra]);
        // tipo: 1 servicios, 2 proyectos, 3 y 4 proyectos con presupuesto
        public frmConsultaPaginado(string empresa, string titulo, int tipo, bool soloActivos)
        {
            InitializeComponent();
            this.empresa = empresa;
            this.titulo = titulo ?? "";
            this.tipo = tipo;
            this.soloActivos = soloActivos;
            // When the title is itself a query, the designer caption is kept, so only plain titles
            // become the caption.
            if (!esConsulta())
            {
                tslTituloVentana.Text = this.titulo;
                Text = this.titulo;
            }
        }

        public int getId() { return id; }
        public string getCodigo() { return codigo; }
        public string getNombre() { return nombre; }
        public string getCampoExtra() { return campoExtra; }

        /// <summary>
        /// A title starting with SELECT, ignoring leading spaces and case, is run as the query
        /// instead of being shown.
        /// </summary>
        private bool esConsulta()
        {
            return titulo.TrimStart().StartsWith("SELECT", StringComparison.OrdinalIgnoreCase);
        }

        private string consulta()
        {
            if (esConsulta())
                return titulo;
            // Only tipo 1 reads products; every other tipo, 2 included, gets the project query,
            // and tipo 3 or higher also keeps only projects with a budget.
            switch (tipo)
            {
                case 1:
                    return "SELECT CIDPRODUCTO AS ID, CCODIGOPRODUCTO AS Codigo, CNOMBREPRODUCTO AS Nombre FROM admProductos WHERE CTIPOPRODUCTO = 3"
                        + (soloActivos ? " AND CSTATUSPRODUCTO = 1" : "") + " ORDER BY CCODIGOPRODUCTO";
                default:
                    // Projects return five columns, so seleccionar reads Valida from column 3 and
                    // CampoExtra from the last column, index 4.
                    return "SELECT IDPROYECTO AS ID, CODIGO AS Codigo, NOMBRE AS Nombre, ISNULL(VALIDAR, 0) AS Valida, "
                        + "CASE WHEN tienePresupuesto = 1 THEN '1' ELSE '0' END AS CampoExtra FROM PROYECTOS WHERE 1 = 1"
                        + (soloActivos ? " AND ISNULL(CERRADO, 0) = 0" : "")
                        + (tipo >= 3 ? " AND tienePresupuesto = 1" : "") + " ORDER BY CODIGO";
            }
        }

        private void frmConsultaPaginado_Load(object sender, EventArgs e)
        {
            SqlConnection conn = objConexion.doConexionSQLContabilidad(empresa);
            if (conn == null)
                return;
            try
            {
                dtDatos = objFunciones.getSelectQueryBusquedaGrid(consulta(), conn);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error al consultar: " + ex.Message, "Consulta", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                objConexion.doCerrarConexionSQL(conn);
            }
            // If the connection or query failed, an empty table still lets filtering and paging
            // run and show zero records.
            if (dtDatos == null)
                dtDatos = new DataTable();
            filtrar();
        }

        private void filtrar()
        {
            // DataView filters treat [, % and * as special and ' as the string delimiter, so each
            // is escaped. [ is replaced first so the brackets added for % and * are not escaped
            // again; for example, 50%'s becomes 50[%]''s.
            string texto = txtBuscar.Text.Trim().Replace("'", "''").Replace("[", "[[]").Replace("%", "[%]").Replace("*", "[*]");
            string filtro = "";
            // Columns 1 and 2 are matched by position and converted to text, so a numeric code can
            // still be searched with LIKE; an empty search keeps every row.
            if (texto.Length > 0 && dtDatos.Columns.Count >= 3)
                filtro = "CONVERT([" + dtDatos.Columns[1].ColumnName + "], 'System.String') LIKE '%" + texto + "%' OR CONVERT([" + dtDatos.Columns[2].ColumnName + "], 'System.String') LIKE '%" + texto + "%'";
            DataView dv = new DataView(dtDatos, filtro, "", DataViewRowState.CurrentRows);
            dtFiltrados = dv.ToTable();
            // The new filtered set may have fewer pages, so paging restarts at the first one.
            pagina = 0;
            mostrarPagina();
        }

        private int totalPaginas()
        {
            // Ceiling division with a floor of one page: 120 rows give (120 + 49) / 50 = 3 pages,
            // and 0 rows still give 1, so the label reads "Página 1 de 1".
            return Math.Max(1, (dtFiltrados.Rows.Count + tamanioPagina - 1) / tamanioPagina);
        }

        private void mostrarPagina()
        {
            // Clone copies only the schema, so the grid gets just this page's rows, for example
            // rows 50 to 99 when pagina is 1.
            DataTable dt = dtFiltrados.Clone();
            for (int i = pagina * tamanioPagina; i < Math.Min(dtFiltrados.Rows.Count, (pagina + 1) * tamanioPagina); i++)
                dt.ImportRow(dtFiltrados.Rows[i]);
            dgvDatos.DataSource = dt;
            if (dgvDatos.Columns.Count > 0)
                dgvDatos.Columns[0].Visible = false;
            for (int i = 3; i < dgvDatos.Columns.Count; i++)
                dgvDatos.Columns[i].Visible = false;
            if (dgvDatos.Columns.Count > 2)
                dgvDatos.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            lblPagina.Text = "Página " + (pagina + 1) + " de " + totalPaginas() + " (" + dtFiltrados.Rows.Count + " registros)";
            btnAnterior.Enabled = pagina > 0;
            btnSiguiente.Enabled = pagina < totalPaginas() - 1;
        }

        private void txtBuscar_TextChanged(object sender, EventArgs e)
        {
            filtrar();
        }

        private void btnAnterior_Click(object sender, EventArgs e)
        {
            if (pagina > 0) { pagina--; mostrarPagina(); }
        }

        private void btnSiguiente_Click(object sender, EventArgs e)
        {
            if (pagina < totalPaginas() - 1) { pagina++; mostrarPagina(); }
        }

        private void seleccionar()
        {
            if (dgvDatos.CurrentRow == null || dgvDatos.Columns.Count < 3)
            {
                MessageBox.Show("Seleccione un registro.", "Consulta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            DataGridViewRow fila = dgvDatos.CurrentRow;
            int.TryParse(fila.Cells[0].Value.ToString(), out id);
            codigo = fila.Cells[1].Value.ToString().Trim();
            nombre = fila.Cells[2].Value.ToString().Trim();
            validaProyecto = false;
            campoExtra = "0";
            // Extra columns come only from project queries or custom SELECTs; with exactly four
            // columns, column 3 serves as both the validation flag and the extra field.
            if (dgvDatos.Columns.Count > 3)
            {
                string valida = fila.Cells[3].Value.ToString().Trim();
                // Accepts either 1 or True, since the value may arrive as an integer or as a bit
                // column.
                validaProyecto = valida.Equals("1") || valida.Equals("True", StringComparison.OrdinalIgnoreCase);
                string extra = fila.Cells[dgvDatos.Columns.Count - 1].Value.ToString().Trim();
                campoExtra = extra.Length > 0 ? extra : "0";
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void tsbAceptar_Click(object sender, EventArgs e)
        {
            seleccionar();
        }

        private void dgvDatos_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
                seleccionar();
        }

        private void tsbCerrar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
