/*
 * Keeps two lists of signing users in a database, one for the tab holding dgvUsuariosDS and
 * dgvFirmasUS and one for the tab holding dgvUsuariosDOC and dgvFirmasUOC, and lets them be edited
 * by moving users between a left grid and a right grid. On load, each tab's left grid is filled
 * from sp_DatosUsuario and its right grid from sp_UsuariosDocS or sp_UsuariosDocOC, after
 * configDVG has created the two columns that Rows.Add needs. Moves happen only in the grids until
 * the accept button runs GuardarFiltrarUsuarioOC and GuardarFiltrarUsuarioS. Those check each row
 * against the database, delete or insert so the stored records follow the grids, then clear and
 * reload all four grids. Every query opens its connection through doConexionSQLContabilidad with
 * the shared empresa field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    public class FrmConfiguracionFirmas : Form
    {
        /// <summary>
        /// Its doConexionSQLContabilidad gives each query method its own connection for the company
        /// in empresa.
        /// </summary>
        clsFuncionesConexionSQL objFuncionesConexionSQL;
        /// <summary>
        /// Runs the stored procedures by name. Column lists and WHERE text are passed to it as
        /// plain strings.
        /// </summary>
        clsFunciones objFunciones;
        /// <summary>
        /// Starts as "" from the constructor. Load runs the first queries with it, so a caller must
        /// set it after construction and before the form loads.
        /// </summary>
        public string empresa;

        private IContainer components = null;
        /// <summary>
        /// Four unbound grids, two per tab: the left ones list users and the right ones list
        /// signers. Each row holds a hidden ID cell and a visible Usuario cell.
        /// </summary>
        private DataGridView dgvUsuariosDOC;
        private Label lblUsuariosDOC;
        private DataGridView dgvFirmasUOC;
        private ToolStrip tsBarra;
        private ToolStripLabel toolStripLabel1;
        /// <summary>
        /// Public, so other code can reach the toolbar buttons. Their Click handlers are wired in
        /// InitializeComponent.
        /// </summary>
        public ToolStripButton tsbCerrarConfiguraciones;
        public ToolStripButton tsbAceptarConfiguraciones;
        private Label lbTitulo1;
        private Label lblFirmasOC;
        private Label lbTitulo2;
        private Label lbTitulo3;
        private TabControl tbcPrincipal;
        private TabPage tbpSolicitud;
        private TabPage tbpOrdenC;
        private Label lbUsuariosFDS;
        private DataGridView dgvUsuariosDS;
        private Label lblTitulo5;
        private Label lblTitulo4;
        private Label lblTitulo6;
        private Label lblFirmasS;
        private DataGridView dgvFirmasUS;
        private Button btnPasar4;
        private Button btnPasar3;
        private Button btnPasar2;
        private Button btnPasar1;

        /// <summary>
        /// InitializeComponent must run first because configVentana sets properties on the form
        /// that it builds.
        /// </summary>
        public FrmConfiguracionFirmas()
        {
            InitializeComponent();
            objFuncionesConexionSQL = new clsFuncionesConexionSQL();
            objFunciones = new clsFunciones();
            empresa = "";
            configVentana();
        }

        /// <summary>
        /// configDVG must run before the loaders, because Rows.Add with two values needs the ID and
        /// Usuario columns to already exist.
        /// </summary>
        private void FrmConfiguracionFirmas_Load(object sender, EventArgs e)
        {
            configDVG();
            CargarUsuariosSinAutorizacionOC();
            CargarUsuariosConAutorizacionOC();

            CargarUsuariosSinAutorizacionS();
            CargarUsuariosConAutorizacionS();

        }

        /// <summary>
        /// Fixes the window size and disables maximize. The start position and location are set
        /// before the form is shown.
        /// </summary>
        public void configVentana()
        {
            MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Location = Screen.PrimaryScreen.WorkingArea.Location;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
        }

        /// <summary>
        /// Adds the two columns to each grid and hides column 0, so IDs travel with rows without
        /// being shown. Fill mode lets the Usuario column take the grid width.
        /// </summary>
        public void configDVG()
        {
            dgvUsuariosDOC.Columns.Add("ID", "ID");
            dgvUsuariosDOC.Columns.Add("Usuario", "Usuario");
            dgvUsuariosDOC.Columns[0].Visible = false;

            dgvFirmasUOC.Columns.Add("ID", "ID");
            dgvFirmasUOC.Columns.Add("Usuario", "Usuario");
            dgvFirmasUOC.Columns[0].Visible = false;

            dgvUsuariosDS.Columns.Add("ID", "ID");
            dgvUsuariosDS.Columns.Add("Usuario", "Usuario");
            dgvUsuariosDS.Columns[0].Visible = false;

            dgvFirmasUS.Columns.Add("ID", "ID");
            dgvFirmasUS.Columns.Add("Usuario", "Usuario");
            dgvFirmasUS.Columns[0].Visible = false;

            //OC
            dgvUsuariosDOC.BackgroundColor = Color.White;
            dgvUsuariosDOC.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvUsuariosDOC.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvFirmasUOC.BackgroundColor = Color.White;
            dgvFirmasUOC.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvFirmasUOC.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            //S
            dgvUsuariosDS.BackgroundColor = Color.White;
            dgvUsuariosDS.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvUsuariosDS.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvFirmasUS.BackgroundColor = Color.White;
            dgvFirmasUS.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvFirmasUS.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        }

        /// <summary>
        /// Moves the current row of one grid to the other grid on the same tab. Code 1 moves
        /// dgvUsuariosDS to dgvFirmasUS, 2 moves back, 3 moves dgvUsuariosDOC to dgvFirmasUOC, and
        /// 4 moves back. Any other value does nothing. The row is copied as strings, then removed
        /// from its source. Nothing reaches the database until accept is pressed.
        /// </summary>
        public void moverFila(int dgv)
        {
            if (dgvUsuariosDS.Rows.Count > 0 && dgv == 1)
            {
                // The index is read before anything changes, so RemoveAt deletes the row that was
                // copied.
                int CurrentRow = dgvUsuariosDS.CurrentRow.Index;
                dgvFirmasUS.Rows.Add(dgvUsuariosDS.CurrentRow.Cells[0].Value.ToString(), dgvUsuariosDS.CurrentRow.Cells[1].Value.ToString());
                dgvUsuariosDS.Rows.RemoveAt(CurrentRow);
                // Clears the highlight on the destination grid's current row after the add.
                dgvFirmasUS.CurrentRow.Selected = false;
            }
            if (dgvFirmasUS.Rows.Count > 0 && dgv == 2)
            {
                int CurrentRow = dgvFirmasUS.CurrentRow.Index;
                dgvUsuariosDS.Rows.Add(dgvFirmasUS.CurrentRow.Cells[0].Value.ToString(), dgvFirmasUS.CurrentRow.Cells[1].Value.ToString());
                dgvFirmasUS.Rows.RemoveAt(CurrentRow);
                dgvUsuariosDS.CurrentRow.Selected = false;
            }
            if (dgvUsuariosDOC.Rows.Count > 0 && dgv == 3)
            {
                int CurrentRow = dgvUsuariosDOC.CurrentRow.Index;
                dgvFirmasUOC.Rows.Add(dgvUsuariosDOC.CurrentRow.Cells[0].Value.ToString(), dgvUsuariosDOC.CurrentRow.Cells[1].Value.ToString());
                dgvUsuariosDOC.Rows.RemoveAt(CurrentRow);
                dgvFirmasUOC.CurrentRow.Selected = false;
            }
            if (dgvFirmasUOC.Rows.Count > 0 && dgv == 4)
            {
                int CurrentRow = dgvFirmasUOC.CurrentRow.Index;
                dgvUsuariosDOC.Rows.Add(dgvFirmasUOC.CurrentRow.Cells[0].Value.ToString(), dgvFirmasUOC.CurrentRow.Cells[1].Value.ToString());
                dgvFirmasUOC.Rows.RemoveAt(CurrentRow);
                dgvUsuariosDOC.CurrentRow.Selected = false;
            }
        }

        /// <summary>
        /// Empties all four grids before a reload. Each loop saves the count once and always
        /// removes index 0. For example, with 4 rows, max is 4 and four removals leave the grid
        /// empty. Checking the shrinking RowCount against the rising i would stop after only half
        /// the rows.
        /// </summary>
        public void limpiarDGV()
        {
            int max = dgvUsuariosDS.RowCount;
            for (int i = 0; i <= max - 1; i++)
            {
                dgvUsuariosDS.Rows.RemoveAt(0);
            }
            max = dgvFirmasUS.RowCount;
            for (int i = 0; i <= max - 1; i++)
            {
                dgvFirmasUS.Rows.RemoveAt(0);
            }

            max = dgvUsuariosDOC.RowCount;
            for (int i = 0; i <= max - 1; i++)
            {
                dgvUsuariosDOC.Rows.RemoveAt(0);
            }
            max = dgvFirmasUOC.RowCount;
            for (int i = 0; i <= max - 1; i++)
            {
                dgvFirmasUOC.Rows.RemoveAt(0);
            }
        }

        /// <summary>
        /// Saving must come before limpiarDGV, because both Guardar methods read the grid rows. The
        /// reload then shows what the stored procedures return. The message is shown once the calls
        /// return, and nothing here checks whether they worked.
        /// </summary>
        private void tsbAceptarConfiguraciones_Click(object sender, EventArgs e)
        {
            GuardarFiltrarUsuarioOC();
            GuardarFiltrarUsuarioS();
            limpiarDGV();
            CargarUsuariosSinAutorizacionOC();
            CargarUsuariosConAutorizacionOC();
            CargarUsuariosSinAutorizacionS();
            CargarUsuariosConAutorizacionS();
            MessageBox.Show("Configuraciones guardados correctamente.", "Configuraciones de firmas", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void tsbCerrarConfiguraciones_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Turns an ID cell into digits before it is joined into WHERE text or insert data. For
        /// example, "007" becomes "7" and "-5" stays "-5". Text such as "abc", null, or a number
        /// too big for a long becomes "0".
        /// </summary>
        private static string NormalizarId(string id)
        {
            long numero;
            if (long.TryParse(id, out numero))
            {
                return numero.ToString();
            }
            return "0";
        }

        /// <summary>
        /// Adds every row sp_DatosUsuario returns, using columns 0 and 1 as ID and name. A null
        /// table leaves the grid as it is.
        /// </summary>
        private void CargarUsuariosSinAutorizacionOC()
        {

            SqlConnection objConexion;
            DataTable objLista = null;
            String spNombre = "";
            String objParametros = "";
            String objDatos = "";

            objConexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

            objParametros = "id, nombre";
            spNombre = "sp_DatosUsuario";
            objDatos = "";
            objLista = objFunciones.getSelectQueryBusquedaGrid(spNombre, objParametros, objDatos, objConexion);

            if (objLista != null)
            {
                foreach (DataRow fila in objLista.Rows)
                {
                    dgvUsuariosDOC.Rows.Add(fila[0].ToString(), fila[1].ToString());
                }
            }
        }

        /// <summary>
        /// Fills the right grid of the OC tab from sp_UsuariosDocOC, with the same null check and
        /// column order as the user loader.
        /// </summary>
        private void CargarUsuariosConAutorizacionOC()
        {

            SqlConnection objConexion;
            DataTable objLista = null;
            String spNombre = "";
            String objParametros = "";
            String objDatos = "";

            objConexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

            objParametros = "id, nombre";
            spNombre = "sp_UsuariosDocOC";
            objDatos = "";
            objLista = objFunciones.getSelectQueryBusquedaGrid(spNombre, objParametros, objDatos, objConexion);

            if (objLista != null)
            {
                foreach (DataRow fila in objLista.Rows)
                {
                    dgvFirmasUOC.Rows.Add(fila[0].ToString(), fila[1].ToString());
                }
            }
        }

        /// <summary>
        /// Hands the normalized ID to setInsertQuery as the data for the column named usuarioId.
        /// GuardarFiltrarUsuarioOC calls it only when SeleccionarUsuarioOCA finds no record.
        /// </summary>
        private void GuardarFirmaUsuarioOC (string IDUsuarioGuarda)
        {
            SqlConnection objConexion;
            String spNombre = "";
            String objParametros = "";
            String objDatos = "";

            objConexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

            objParametros= "usuarioId";
            spNombre = "sp_DeleteFirmaUsuarioOC";
            objDatos=""+ NormalizarId(IDUsuarioGuarda) +"";
            objFunciones.setInsertQuery(spNombre, objParametros, objDatos, objConexion);
        }

        /// <summary>
        /// Builds the condition "WHERE usuarioId = n" from the normalized ID and passes it to
        /// setDeleteQuery.
        /// </summary>
        private void BorrarFirmarUsuarioOC(String IDUsuarioBorra)
        {
            SqlConnection objConexion;
            String spNombre = "";
            String objParametros = "";

            objConexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

            spNombre = "sp_DeleteFirmaUsuarioOC";
            objParametros = "WHERE usuarioId = " + NormalizarId(IDUsuarioBorra);
            objFunciones.setDeleteQuery(spNombre, objParametros, objConexion);
        }
        /// <summary>
        /// Makes the stored OC records follow the grids. Each left-grid user that has a record is
        /// deleted, then each right-grid user without one is inserted. If a user appears in both
        /// grids, the first loop deletes the record and the second loop inserts it again, so the
        /// right grid wins.
        /// </summary>
        private void GuardarFiltrarUsuarioOC()
        {
            bool m = false;
            bool d = false;

            foreach (DataGridViewRow fila in dgvUsuariosDOC.Rows)
            {
                m = SeleccionarUsuarioOCA(fila.Cells[0].Value.ToString());
                if (m == true)
                {
                    BorrarFirmarUsuarioOC(fila.Cells[0].Value.ToString());
                }
            }
            foreach (DataGridViewRow fila in dgvFirmasUOC.Rows)
            {
                d = SeleccionarUsuarioOCA(fila.Cells[0].Value.ToString());
                if (d == false)
                {
                    GuardarFirmaUsuarioOC(fila.Cells[0].Value.ToString());
                }
            }
        }

        /// <summary>
        /// Another way to assign the current user. It reuses the DataTable already bound to
        /// dgvFirmasUOC, or builds one with string columns usuarioId and nombre. It appends the
        /// row, rebinds the grid, and removes the row from dgvUsuariosDOC. The count check keeps
        /// CurrentRow from being read on an empty grid.
        /// </summary>
        private void AsignarUsuariosFirmasOC()
        {
            if (dgvUsuariosDOC.Rows.Count > 0)
            {

                DataTable table = dgvFirmasUOC.DataSource as DataTable;

                if (table == null)
                {
                    table = new DataTable();
                    DataColumn column = new DataColumn();
                    column.DataType = System.Type.GetType("System.String");
                    column.ColumnName = "usuarioId";
                    table.Columns.Add(column);

                    column = new DataColumn();
                    column.DataType = System.Type.GetType("System.String");
                    column.ColumnName = "nombre";
                    table.Columns.Add(column);
                }
                DataRow row = null;


                row = table.NewRow();
                row["usuarioId"] = dgvUsuariosDOC.CurrentRow.Cells[0].Value.ToString();
                row["nombre"] = dgvUsuariosDOC.CurrentRow.Cells[1].Value.ToString();
                table.Rows.Add(row);
                dgvFirmasUOC.DataSource = table;

                int Fila = dgvUsuariosDOC.CurrentRow.Index;
                dgvUsuariosDOC.Rows.RemoveAt(Fila);
            }
        }

        /// <summary>
        /// Any nonzero int from getSelectQueryInt counts as found, and 0 counts as not found.
        /// </summary>
        private bool SeleccionarUsuarioOCA(String IDUsuarioBuscar)
        {
          SqlConnection objConexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
          int objNumero = 0;
          objNumero = objFunciones.getSelectQueryInt("sp_SeleccionarFirmaUsuarioOC", "id", "WHERE usuarioId = " + NormalizarId(IDUsuarioBuscar), objConexion);
          if (objNumero == 0)
          {
            return false;
          } else
            return true;
        }

        /// <summary>
        /// Queries sp_UsuariosDocOC filtered by "id = n". It returns true whenever a table comes
        /// back, even an empty one, and false only for null.
        /// </summary>
        private bool SeleccionarUsuarioOCB(String IDUsuarioBuscar)
        {
            SqlConnection objConexion;
            DataTable objLista = null;
            String spNombre = "";
            String objParametros = "";
            String objDatos = "";

            objConexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

            objParametros = "('1','id')";
            spNombre = "sp_UsuariosDocOC";
            objDatos = "id = " + NormalizarId(IDUsuarioBuscar);
            objLista = objFunciones.getSelectQueryBusquedaGrid(spNombre, objParametros, objDatos, objConexion);

            if (objLista == null)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Double-clicking a user on the OC tab moves that user into the signer grid, the same as
        /// btnPasar3.
        /// </summary>
        private void dgvUsuariosDOC_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            moverFila(3);
        }

        /// <summary>
        /// Double-clicking a signer on the OC tab moves that signer back, the same as btnPasar4.
        /// </summary>
        private void dgvFirmasUOC_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            moverFila(4);
        }

        /// <summary>
        /// Fills the left grid of the other tab from the same sp_DatosUsuario used for the OC tab.
        /// </summary>
        private void CargarUsuariosSinAutorizacionS()
        {

            SqlConnection objConexion;
            DataTable objLista = null;
            String spNombre = "";
            String objParametros = "";
            String objDatos = "";

            objConexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

            objParametros = "id, nombre";
            spNombre = "sp_DatosUsuario";
            objDatos = "";
            objLista = objFunciones.getSelectQueryBusquedaGrid(spNombre, objParametros, objDatos, objConexion);

            if (objLista != null)
            {
                foreach (DataRow fila in objLista.Rows)
                {
                    dgvUsuariosDS.Rows.Add(fila[0].ToString(), fila[1].ToString());
                }
            }
        }

        /// <summary>
        /// Loads the current signers for this tab from sp_UsuariosDocS into dgvFirmasUS.
        /// </summary>
        private void CargarUsuariosConAutorizacionS()
        {

            SqlConnection objConexion;
            DataTable objLista = null;
            String spNombre = "";
            String objParametros = "";
            String objDatos = "";

            objConexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

            objParametros = "id, nombre";
            spNombre = "sp_UsuariosDocS";
            objDatos = "";
            objLista = objFunciones.getSelectQueryBusquedaGrid(spNombre, objParametros, objDatos, objConexion);

            if (objLista != null)
            {
                foreach (DataRow fila in objLista.Rows)
                {
                    dgvFirmasUS.Rows.Add(fila[0].ToString(), fila[1].ToString());
                }
            }
        }

        /// <summary>
        /// Works like GuardarFirmaUsuarioOC with the procedure name ending in S. It runs only when
        /// SeleccionarUsuarioS finds no record.
        /// </summary>
        private void GuardarFirmaUsuarioS(string IDUsuarioGuarda)
        {
            SqlConnection objConexion;
            String spNombre = "";
            String objParametros = "";
            String objDatos = "";

            objConexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

            objParametros = "usuarioId";
            spNombre = "sp_DeleteFirmaUsuarioS";
            objDatos = "" + NormalizarId(IDUsuarioGuarda) + "";
            objFunciones.setInsertQuery(spNombre, objParametros, objDatos, objConexion);
        }

        /// <summary>
        /// Deletes the record matching the normalized ID through setDeleteQuery with a WHERE text.
        /// </summary>
        private void BorrarFirmarUsuarioS(String IDUsuarioBorrar)
        {
            SqlConnection objConexion;
            String spNombre = "";
            String objParametros = "";

            objConexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

            spNombre = "sp_DeleteFirmaUsuarioS";
            objParametros = "WHERE usuarioId = " + NormalizarId(IDUsuarioBorrar);
            objFunciones.setDeleteQuery(spNombre, objParametros, objConexion);
        }

        /// <summary>
        /// Follows the same delete-then-insert order as the OC version, but on the dgvUsuariosDS
        /// and dgvFirmasUS grids and the S procedures. A user found in both grids ends up stored.
        /// </summary>
        private void GuardarFiltrarUsuarioS()
        {
            bool m = false;
            bool d = false;

            foreach (DataGridViewRow fila in dgvUsuariosDS.Rows)
            {
                m = SeleccionarUsuarioS(fila.Cells[0].Value.ToString());
                if (m == true)
                {
                    BorrarFirmarUsuarioS(fila.Cells[0].Value.ToString());
                }
            }

            foreach (DataGridViewRow fila in dgvFirmasUS.Rows)
            {
                d = SeleccionarUsuarioS(fila.Cells[0].Value.ToString());
                if (d == false)
                {
                    GuardarFirmaUsuarioS(fila.Cells[0].Value.ToString());
                }
            }
        }

        /// <summary>
        /// Binds a DataTable to dgvFirmasUS, reusing the bound table if there is one, and appends
        /// the current row of dgvUsuariosDS. That row is then removed from its source grid.
        /// </summary>
        private void AsignarUsuariosFirmasS()
        {
            DataTable table = dgvFirmasUS.DataSource as DataTable;

            if (table == null)
            {
                table = new DataTable();
                DataColumn column = new DataColumn();
                column.DataType = System.Type.GetType("System.String");
                column.ColumnName = "usuarioId";
                table.Columns.Add(column);

                column = new DataColumn();
                column.DataType = System.Type.GetType("System.String");
                column.ColumnName = "nombre";
                table.Columns.Add(column);
            }
            DataRow row = null;


            row = table.NewRow();
            row["usuarioId"] = dgvUsuariosDS.CurrentRow.Cells[0].Value.ToString();
            row["nombre"] = dgvUsuariosDS.CurrentRow.Cells[1].Value.ToString();
            table.Rows.Add(row);
            dgvFirmasUS.DataSource = table;

            int Fila = dgvUsuariosDS.CurrentRow.Index;
            dgvUsuariosDS.Rows.RemoveAt(Fila);
        }

        /// <summary>
        /// Checks sp_SeleccionarFirmaUsuarioS for the normalized ID and treats any nonzero result
        /// as an existing record.
        /// </summary>
        private bool SeleccionarUsuarioS(String IDUsuarioBuscar)
        {
            SqlConnection objConexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            int objNumero = 0;
            objNumero = objFunciones.getSelectQueryInt("sp_SeleccionarFirmaUsuarioS", "id", "WHERE usuarioId = " + NormalizarId(IDUsuarioBuscar), objConexion);
            if (objNumero == 0)
            {
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Double-clicking a user on this tab moves that user into dgvFirmasUS, the same as
        /// btnPasar1.
        /// </summary>
        private void dgvUsuariosDS_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            moverFila(1);
        }

        /// <summary>
        /// Double-clicking a signer on this tab moves that signer back to dgvUsuariosDS, the same
        /// as btnPasar2.
        /// </summary>
        private void dgvFirmasUS_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            moverFila(2);
        }

        /// <summary>
        /// Calls the OC delete procedure with an empty condition string, where
        /// BorrarFirmarUsuarioOC passes a WHERE clause.
        /// </summary>
        private void BorrarTodaFirmaOC()
        {
            SqlConnection objConexion;
            String spNombre = "";
            String objParametros = "";

            objConexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

            spNombre = "sp_DeleteFirmaUsuarioOC";
            objParametros = "";
            objFunciones.setDeleteQuery(spNombre, objParametros, objConexion);
        }

        /// <summary>
        /// Calls the S delete procedure with an empty condition string, unlike
        /// BorrarFirmarUsuarioS.
        /// </summary>
        private void BorrarTodaFirmaS()
        {
            SqlConnection objConexion;
            String spNombre = "";
            String objParametros = "";

            objConexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

            spNombre = "sp_DeleteFirmaUsuarioS";
            objParametros = "";
            objFunciones.setDeleteQuery(spNombre, objParametros, objConexion);
        }

        /// <summary>
        /// btnPasar1 and btnPasar2 sit on tbpSolicitud and send codes 1 and 2. btnPasar3 and
        /// btnPasar4 sit on tbpOrdenC and send 3 and 4.
        /// </summary>
        private void btnPasar1_Click(object sender, EventArgs e)
        {
            moverFila(1);
        }

        private void btnPasar2_Click(object sender, EventArgs e)
        {
            moverFila(2);
        }

        private void btnPasar3_Click(object sender, EventArgs e)
        {
            moverFila(3);
        }

        private void btnPasar4_Click(object sender, EventArgs e)
        {
            moverFila(4);
        }

        /// <summary>
        /// Disposes the designer container only when disposing is true, then lets Form release the
        /// rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls. tbpSolicitud gets the S grids and btnPasar1 and
        /// btnPasar2, and tbpOrdenC gets the OC grids and btnPasar3 and btnPasar4. It wires the
        /// Click, CellDoubleClick and Load handlers. The grids are read-only, with no add or delete
        /// rows and no row headers. Each BeginInit and SuspendLayout is closed by EndInit or
        /// ResumeLayout at the end, so layout runs once after every property is set.
        /// </summary>
        private void InitializeComponent()
        {
            FontFamily familia = this.Font.FontFamily;
            DataGridViewCellStyle estiloEncabezadoFirmasOC = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloCeldaFirmasOC = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloFilaFirmasOC = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloEncabezadoUsuariosOC = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloCeldaUsuariosOC = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloFilaUsuariosOC = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloEncabezadoUsuariosS = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloCeldaUsuariosS = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloFilaUsuariosS = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloEncabezadoFirmasS = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloCeldaFirmasS = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloFilaFirmasS = new DataGridViewCellStyle();
            this.lbTitulo2 = new Label();
            this.lbTitulo3 = new Label();
            this.lbTitulo1 = new Label();
            this.lblFirmasOC = new Label();
            this.dgvFirmasUOC = new DataGridView();
            this.dgvUsuariosDOC = new DataGridView();
            this.lblUsuariosDOC = new Label();
            this.tsBarra = new ToolStrip();
            this.toolStripLabel1 = new ToolStripLabel();
            this.tsbCerrarConfiguraciones = new ToolStripButton();
            this.tsbAceptarConfiguraciones = new ToolStripButton();
            this.tbcPrincipal = new TabControl();
            this.tbpSolicitud = new TabPage();
            this.btnPasar2 = new Button();
            this.btnPasar1 = new Button();
            this.lbUsuariosFDS = new Label();
            this.dgvUsuariosDS = new DataGridView();
            this.lblTitulo5 = new Label();
            this.lblTitulo4 = new Label();
            this.lblTitulo6 = new Label();
            this.lblFirmasS = new Label();
            this.dgvFirmasUS = new DataGridView();
            this.tbpOrdenC = new TabPage();
            this.btnPasar4 = new Button();
            this.btnPasar3 = new Button();
            ((ISupportInitialize)(this.dgvFirmasUOC)).BeginInit();
            ((ISupportInitialize)(this.dgvUsuariosDOC)).BeginInit();
            this.tsBarra.SuspendLayout();
            this.tbcPrincipal.SuspendLayout();
            this.tbpSolicitud.SuspendLayout();
            ((ISupportInitialize)(this.dgvUsuariosDS)).BeginInit();
            ((ISupportInitialize)(this.dgvFirmasUS)).BeginInit();
            this.tbpOrdenC.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbTitulo2
            // 
            this.lbTitulo2.BackColor = Color.Transparent;
            this.lbTitulo2.Font = new Font(familia, 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbTitulo2.Location = new Point(62, 221);
            this.lbTitulo2.Size = new Size(434, 20);
            this.lbTitulo2.TabIndex = 73;
            // 
            // lbTitulo3
            // 
            this.lbTitulo3.BackColor = Color.Transparent;
            this.lbTitulo3.Font = new Font(familia, 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbTitulo3.Location = new Point(14, 241);
            this.lbTitulo3.Size = new Size(482, 20);
            this.lbTitulo3.TabIndex = 72;
            // 
            // lbTitulo1
            // 
            this.lbTitulo1.BackColor = Color.Transparent;
            this.lbTitulo1.Font = new Font(familia, 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lbTitulo1.Location = new Point(14, 221);
            this.lbTitulo1.Size = new Size(56, 20);
            this.lbTitulo1.TabIndex = 71;
            // 
            // lblFirmasOC
            // 
            this.lblFirmasOC.BackColor = Color.Gainsboro;
            this.lblFirmasOC.Font = new Font(familia, 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblFirmasOC.Location = new Point(285, 14);
            this.lblFirmasOC.Size = new Size(215, 30);
            this.lblFirmasOC.TabIndex = 38;
            this.lblFirmasOC.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // dgvFirmasUOC
            // 
            this.dgvFirmasUOC.AllowUserToAddRows = false;
            this.dgvFirmasUOC.AllowUserToDeleteRows = false;
            estiloEncabezadoFirmasOC.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloEncabezadoFirmasOC.BackColor = SystemColors.Control;
            estiloEncabezadoFirmasOC.Font = new Font(familia, 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            estiloEncabezadoFirmasOC.ForeColor = SystemColors.WindowText;
            estiloEncabezadoFirmasOC.SelectionBackColor = SystemColors.Highlight;
            estiloEncabezadoFirmasOC.SelectionForeColor = SystemColors.HighlightText;
            estiloEncabezadoFirmasOC.WrapMode = DataGridViewTriState.True;
            this.dgvFirmasUOC.ColumnHeadersDefaultCellStyle = estiloEncabezadoFirmasOC;
            this.dgvFirmasUOC.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            estiloCeldaFirmasOC.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloCeldaFirmasOC.BackColor = SystemColors.Window;
            estiloCeldaFirmasOC.Font = new Font(familia, 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            estiloCeldaFirmasOC.ForeColor = SystemColors.ControlText;
            estiloCeldaFirmasOC.SelectionBackColor = SystemColors.Highlight;
            estiloCeldaFirmasOC.SelectionForeColor = SystemColors.HighlightText;
            estiloCeldaFirmasOC.WrapMode = DataGridViewTriState.False;
            this.dgvFirmasUOC.DefaultCellStyle = estiloCeldaFirmasOC;
            this.dgvFirmasUOC.Location = new Point(285, 52);
            this.dgvFirmasUOC.ReadOnly = true;
            estiloFilaFirmasOC.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloFilaFirmasOC.BackColor = SystemColors.Control;
            estiloFilaFirmasOC.Font = new Font(familia, 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            estiloFilaFirmasOC.ForeColor = SystemColors.WindowText;
            estiloFilaFirmasOC.SelectionBackColor = SystemColors.Highlight;
            estiloFilaFirmasOC.SelectionForeColor = SystemColors.HighlightText;
            estiloFilaFirmasOC.WrapMode = DataGridViewTriState.True;
            this.dgvFirmasUOC.RowHeadersDefaultCellStyle = estiloFilaFirmasOC;
            this.dgvFirmasUOC.RowHeadersVisible = false;
            this.dgvFirmasUOC.Size = new Size(215, 160);
            this.dgvFirmasUOC.TabIndex = 13;
            this.dgvFirmasUOC.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvFirmasUOC_CellDoubleClick);
            // 
            // dgvUsuariosDOC
            // 
            this.dgvUsuariosDOC.AllowUserToAddRows = false;
            this.dgvUsuariosDOC.AllowUserToDeleteRows = false;
            estiloEncabezadoUsuariosOC.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloEncabezadoUsuariosOC.BackColor = SystemColors.Control;
            estiloEncabezadoUsuariosOC.Font = new Font(familia, 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            estiloEncabezadoUsuariosOC.ForeColor = SystemColors.WindowText;
            estiloEncabezadoUsuariosOC.SelectionBackColor = SystemColors.Highlight;
            estiloEncabezadoUsuariosOC.SelectionForeColor = SystemColors.HighlightText;
            estiloEncabezadoUsuariosOC.WrapMode = DataGridViewTriState.True;
            this.dgvUsuariosDOC.ColumnHeadersDefaultCellStyle = estiloEncabezadoUsuariosOC;
            this.dgvUsuariosDOC.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            estiloCeldaUsuariosOC.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloCeldaUsuariosOC.BackColor = SystemColors.Window;
            estiloCeldaUsuariosOC.Font = new Font(familia, 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            estiloCeldaUsuariosOC.ForeColor = SystemColors.ControlText;
            estiloCeldaUsuariosOC.SelectionBackColor = SystemColors.Highlight;
            estiloCeldaUsuariosOC.SelectionForeColor = SystemColors.HighlightText;
            estiloCeldaUsuariosOC.WrapMode = DataGridViewTriState.False;
            this.dgvUsuariosDOC.DefaultCellStyle = estiloCeldaUsuariosOC;
            this.dgvUsuariosDOC.Location = new Point(14, 52);
            this.dgvUsuariosDOC.ReadOnly = true;
            estiloFilaUsuariosOC.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloFilaUsuariosOC.BackColor = SystemColors.Control;
            estiloFilaUsuariosOC.Font = new Font(familia, 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            estiloFilaUsuariosOC.ForeColor = SystemColors.WindowText;
            estiloFilaUsuariosOC.SelectionBackColor = SystemColors.Highlight;
            estiloFilaUsuariosOC.SelectionForeColor = SystemColors.HighlightText;
            estiloFilaUsuariosOC.WrapMode = DataGridViewTriState.True;
            this.dgvUsuariosDOC.RowHeadersDefaultCellStyle = estiloFilaUsuariosOC;
            this.dgvUsuariosDOC.RowHeadersVisible = false;
            this.dgvUsuariosDOC.Size = new Size(215, 160);
            this.dgvUsuariosDOC.TabIndex = 6;
            this.dgvUsuariosDOC.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvUsuariosDOC_CellDoubleClick);
            // 
            // lblUsuariosDOC
            // 
            this.lblUsuariosDOC.BackColor = Color.Gainsboro;
            this.lblUsuariosDOC.Font = new Font(familia, 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblUsuariosDOC.Location = new Point(14, 14);
            this.lblUsuariosDOC.Size = new Size(215, 30);
            this.lblUsuariosDOC.TabIndex = 37;
            this.lblUsuariosDOC.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tsBarra
            // 
            this.tsBarra.BackColor = SystemColors.ActiveCaption;
            this.tsBarra.Font = new Font(familia, 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tsBarra.Items.AddRange(new ToolStripItem[] {
            this.toolStripLabel1,
            this.tsbCerrarConfiguraciones,
            this.tsbAceptarConfiguraciones});
            this.tsBarra.Location = new Point(0, 0);
            this.tsBarra.Size = new Size(541, 53);
            this.tsBarra.TabIndex = 76;
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Font = new Font(familia, 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel1.Image = Sistema_Presupuesto.Properties.Resources.FirmasAutorizacionL;
            this.toolStripLabel1.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripLabel1.Size = new Size(255, 50);
            this.toolStripLabel1.Text = "Configuraciones de firmas";
            // 
            // tsbCerrarConfiguraciones
            // 
            this.tsbCerrarConfiguraciones.Alignment = ToolStripItemAlignment.Right;
            this.tsbCerrarConfiguraciones.Image = Sistema_Presupuesto.Properties.Resources.cancelar;
            this.tsbCerrarConfiguraciones.ImageTransparentColor = Color.Magenta;
            this.tsbCerrarConfiguraciones.Size = new Size(74, 50);
            this.tsbCerrarConfiguraciones.Click += new EventHandler(this.tsbCerrarConfiguraciones_Click);
            // 
            // tsbAceptarConfiguraciones
            // 
            this.tsbAceptarConfiguraciones.Alignment = ToolStripItemAlignment.Right;
            this.tsbAceptarConfiguraciones.Image = Sistema_Presupuesto.Properties.Resources.aceptar;
            this.tsbAceptarConfiguraciones.ImageTransparentColor = Color.Magenta;
            this.tsbAceptarConfiguraciones.Size = new Size(87, 50);
            this.tsbAceptarConfiguraciones.Click += new EventHandler(this.tsbAceptarConfiguraciones_Click);
            // 
            // tbcPrincipal
            // 
            this.tbcPrincipal.Controls.Add(this.tbpSolicitud);
            this.tbcPrincipal.Controls.Add(this.tbpOrdenC);
            this.tbcPrincipal.Location = new Point(12, 67);
            this.tbcPrincipal.SelectedIndex = 0;
            this.tbcPrincipal.Size = new Size(518, 301);
            this.tbcPrincipal.TabIndex = 77;
            // 
            // tbpSolicitud
            // 
            this.tbpSolicitud.Controls.Add(this.btnPasar2);
            this.tbpSolicitud.Controls.Add(this.btnPasar1);
            this.tbpSolicitud.Controls.Add(this.lbUsuariosFDS);
            this.tbpSolicitud.Controls.Add(this.dgvUsuariosDS);
            this.tbpSolicitud.Controls.Add(this.lblTitulo5);
            this.tbpSolicitud.Controls.Add(this.lblTitulo4);
            this.tbpSolicitud.Controls.Add(this.lblTitulo6);
            this.tbpSolicitud.Controls.Add(this.lblFirmasS);
            this.tbpSolicitud.Controls.Add(this.dgvFirmasUS);
            this.tbpSolicitud.Location = new Point(4, 22);
            this.tbpSolicitud.Padding = new Padding(3);
            this.tbpSolicitud.Size = new Size(510, 275);
            this.tbpSolicitud.TabIndex = 0;
            this.tbpSolicitud.UseVisualStyleBackColor = true;
            // 
            // btnPasar2
            // 
            this.btnPasar2.Location = new Point(235, 130);
            this.btnPasar2.Size = new Size(40, 23);
            this.btnPasar2.TabIndex = 83;
            this.btnPasar2.UseVisualStyleBackColor = true;
            this.btnPasar2.Click += new EventHandler(this.btnPasar2_Click);
            // 
            // btnPasar1
            // 
            this.btnPasar1.Location = new Point(235, 101);
            this.btnPasar1.Size = new Size(40, 23);
            this.btnPasar1.TabIndex = 82;
            this.btnPasar1.UseVisualStyleBackColor = true;
            this.btnPasar1.Click += new EventHandler(this.btnPasar1_Click);
            // 
            // lbUsuariosFDS
            // 
            this.lbUsuariosFDS.BackColor = Color.Gainsboro;
            this.lbUsuariosFDS.Font = new Font(familia, 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbUsuariosFDS.Location = new Point(14, 14);
            this.lbUsuariosFDS.Size = new Size(215, 30);
            this.lbUsuariosFDS.TabIndex = 77;
            this.lbUsuariosFDS.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // dgvUsuariosDS
            // 
            this.dgvUsuariosDS.AllowUserToAddRows = false;
            this.dgvUsuariosDS.AllowUserToDeleteRows = false;
            estiloEncabezadoUsuariosS.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloEncabezadoUsuariosS.BackColor = SystemColors.Control;
            estiloEncabezadoUsuariosS.Font = new Font(familia, 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            estiloEncabezadoUsuariosS.ForeColor = SystemColors.WindowText;
            estiloEncabezadoUsuariosS.SelectionBackColor = SystemColors.Highlight;
            estiloEncabezadoUsuariosS.SelectionForeColor = SystemColors.HighlightText;
            estiloEncabezadoUsuariosS.WrapMode = DataGridViewTriState.True;
            this.dgvUsuariosDS.ColumnHeadersDefaultCellStyle = estiloEncabezadoUsuariosS;
            this.dgvUsuariosDS.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            estiloCeldaUsuariosS.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloCeldaUsuariosS.BackColor = SystemColors.Window;
            estiloCeldaUsuariosS.Font = new Font(familia, 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            estiloCeldaUsuariosS.ForeColor = SystemColors.ControlText;
            estiloCeldaUsuariosS.SelectionBackColor = SystemColors.Highlight;
            estiloCeldaUsuariosS.SelectionForeColor = SystemColors.HighlightText;
            estiloCeldaUsuariosS.WrapMode = DataGridViewTriState.False;
            this.dgvUsuariosDS.DefaultCellStyle = estiloCeldaUsuariosS;
            this.dgvUsuariosDS.Location = new Point(14, 52);
            this.dgvUsuariosDS.ReadOnly = true;
            estiloFilaUsuariosS.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloFilaUsuariosS.BackColor = SystemColors.Control;
            estiloFilaUsuariosS.Font = new Font(familia, 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            estiloFilaUsuariosS.ForeColor = SystemColors.WindowText;
            estiloFilaUsuariosS.SelectionBackColor = SystemColors.Highlight;
            estiloFilaUsuariosS.SelectionForeColor = SystemColors.HighlightText;
            estiloFilaUsuariosS.WrapMode = DataGridViewTriState.True;
            this.dgvUsuariosDS.RowHeadersDefaultCellStyle = estiloFilaUsuariosS;
            this.dgvUsuariosDS.RowHeadersVisible = false;
            this.dgvUsuariosDS.Size = new Size(215, 160);
            this.dgvUsuariosDS.TabIndex = 75;
            this.dgvUsuariosDS.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvUsuariosDS_CellDoubleClick);
            // 
            // lblTitulo5
            // 
            this.lblTitulo5.BackColor = Color.Transparent;
            this.lblTitulo5.Font = new Font(familia, 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo5.Location = new Point(62, 221);
            this.lblTitulo5.Size = new Size(434, 20);
            this.lblTitulo5.TabIndex = 81;
            // 
            // lblTitulo4
            // 
            this.lblTitulo4.BackColor = Color.Transparent;
            this.lblTitulo4.Font = new Font(familia, 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo4.Location = new Point(14, 221);
            this.lblTitulo4.Size = new Size(56, 20);
            this.lblTitulo4.TabIndex = 79;
            // 
            // lblTitulo6
            // 
            this.lblTitulo6.BackColor = Color.Transparent;
            this.lblTitulo6.Font = new Font(familia, 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo6.Location = new Point(14, 241);
            this.lblTitulo6.Size = new Size(482, 20);
            this.lblTitulo6.TabIndex = 80;
            // 
            // lblFirmasS
            // 
            this.lblFirmasS.BackColor = Color.Gainsboro;
            this.lblFirmasS.Font = new Font(familia, 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblFirmasS.Location = new Point(285, 14);
            this.lblFirmasS.Size = new Size(215, 30);
            this.lblFirmasS.TabIndex = 78;
            this.lblFirmasS.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // dgvFirmasUS
            // 
            this.dgvFirmasUS.AllowUserToAddRows = false;
            this.dgvFirmasUS.AllowUserToDeleteRows = false;
            estiloEncabezadoFirmasS.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloEncabezadoFirmasS.BackColor = SystemColors.Control;
            estiloEncabezadoFirmasS.Font = new Font(familia, 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            estiloEncabezadoFirmasS.ForeColor = SystemColors.WindowText;
            estiloEncabezadoFirmasS.SelectionBackColor = SystemColors.Highlight;
            estiloEncabezadoFirmasS.SelectionForeColor = SystemColors.HighlightText;
            estiloEncabezadoFirmasS.WrapMode = DataGridViewTriState.True;
            this.dgvFirmasUS.ColumnHeadersDefaultCellStyle = estiloEncabezadoFirmasS;
            this.dgvFirmasUS.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            estiloCeldaFirmasS.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloCeldaFirmasS.BackColor = SystemColors.Window;
            estiloCeldaFirmasS.Font = new Font(familia, 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            estiloCeldaFirmasS.ForeColor = SystemColors.ControlText;
            estiloCeldaFirmasS.SelectionBackColor = SystemColors.Highlight;
            estiloCeldaFirmasS.SelectionForeColor = SystemColors.HighlightText;
            estiloCeldaFirmasS.WrapMode = DataGridViewTriState.False;
            this.dgvFirmasUS.DefaultCellStyle = estiloCeldaFirmasS;
            this.dgvFirmasUS.Location = new Point(285, 52);
            this.dgvFirmasUS.ReadOnly = true;
            estiloFilaFirmasS.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloFilaFirmasS.BackColor = SystemColors.Control;
            estiloFilaFirmasS.Font = new Font(familia, 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            estiloFilaFirmasS.ForeColor = SystemColors.WindowText;
            estiloFilaFirmasS.SelectionBackColor = SystemColors.Highlight;
            estiloFilaFirmasS.SelectionForeColor = SystemColors.HighlightText;
            estiloFilaFirmasS.WrapMode = DataGridViewTriState.True;
            this.dgvFirmasUS.RowHeadersDefaultCellStyle = estiloFilaFirmasS;
            this.dgvFirmasUS.RowHeadersVisible = false;
            this.dgvFirmasUS.Size = new Size(215, 160);
            this.dgvFirmasUS.TabIndex = 76;
            this.dgvFirmasUS.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvFirmasUS_CellDoubleClick);
            // 
            // tbpOrdenC
            // 
            this.tbpOrdenC.Controls.Add(this.btnPasar4);
            this.tbpOrdenC.Controls.Add(this.btnPasar3);
            this.tbpOrdenC.Controls.Add(this.lblUsuariosDOC);
            this.tbpOrdenC.Controls.Add(this.dgvUsuariosDOC);
            this.tbpOrdenC.Controls.Add(this.lbTitulo2);
            this.tbpOrdenC.Controls.Add(this.lbTitulo1);
            this.tbpOrdenC.Controls.Add(this.lbTitulo3);
            this.tbpOrdenC.Controls.Add(this.lblFirmasOC);
            this.tbpOrdenC.Controls.Add(this.dgvFirmasUOC);
            this.tbpOrdenC.Location = new Point(4, 22);
            this.tbpOrdenC.Padding = new Padding(3);
            this.tbpOrdenC.Size = new Size(510, 275);
            this.tbpOrdenC.TabIndex = 1;
            this.tbpOrdenC.UseVisualStyleBackColor = true;
            // 
            // btnPasar4
            // 
            this.btnPasar4.Location = new Point(235, 130);
            this.btnPasar4.Size = new Size(40, 23);
            this.btnPasar4.TabIndex = 75;
            this.btnPasar4.UseVisualStyleBackColor = true;
            this.btnPasar4.Click += new EventHandler(this.btnPasar4_Click);
            // 
            // btnPasar3
            // 
            this.btnPasar3.Location = new Point(235, 101);
            this.btnPasar3.Size = new Size(40, 23);
            this.btnPasar3.TabIndex = 74;
            this.btnPasar3.UseVisualStyleBackColor = true;
            this.btnPasar3.Click += new EventHandler(this.btnPasar3_Click);
            // 
            // FrmConfiguracionFirmas
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(541, 381);
            this.Controls.Add(this.tbcPrincipal);
            this.Controls.Add(this.tsBarra);
            this.Text = "Configuraciones de firmas";
            this.Load += new EventHandler(this.FrmConfiguracionFirmas_Load);
            ((ISupportInitialize)(this.dgvFirmasUOC)).EndInit();
            ((ISupportInitialize)(this.dgvUsuariosDOC)).EndInit();
            this.tsBarra.ResumeLayout(false);
            this.tsBarra.PerformLayout();
            this.tbcPrincipal.ResumeLayout(false);
            this.tbpSolicitud.ResumeLayout(false);
            ((ISupportInitialize)(this.dgvUsuariosDS)).EndInit();
            ((ISupportInitialize)(this.dgvFirmasUS)).EndInit();
            this.tbpOrdenC.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
