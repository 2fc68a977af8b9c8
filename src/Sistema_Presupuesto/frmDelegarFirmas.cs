/*
 * Lets the current user delegate signing to another active user for a date range, and cancel
 * earlier delegations. Load makes sure the delegation table exists, fills the user name and the
 * candidate list, then lists this user's delegations. Each action opens its own connection, closes
 * it after its statements and reloads the grid. Cancelling marks a delegation inactive instead of
 * deleting it, so the grid keeps the history.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    public partial class frmDelegarFirmas : Form
    {
        private const string tablaDelegaciones = "Presupuesto_FirmasDelegadas";
        private clsFunciones objFunciones = new clsFunciones();
        private clsFuncionesConexionSQL objFuncionesConexionSQL = new clsFuncionesConexionSQL();
        private int idUsuario;
        private string empresa;
        /// <summary>
        /// Optional custom display format for both date pickers; when it is empty, their default
        /// format stays.
        /// </summary>
        private string formatoFecha;

        public frmDelegarFirmas(int idUsuario, string empresa, string formatoFecha)
        {
            InitializeComponent();
            this.idUsuario = idUsuario;
            this.empresa = empresa;
            this.formatoFecha = formatoFecha;
        }

        private void frmDelegarFirmas_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(formatoFecha))
            {
                dtpFechaInicio.Format = DateTimePickerFormat.Custom;
                dtpFechaInicio.CustomFormat = formatoFecha;
                dtpFechaFin.Format = DateTimePickerFormat.Custom;
                dtpFechaFin.CustomFormat = formatoFecha;
            }
            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            if (conexion == null) return;
            // Creates the table only on first use; OBJECT_ID returns NULL when no user table of
            // that name exists.
            objFunciones.CREATE_Entorno("IF OBJECT_ID(N'[dbo].[" + tablaDelegaciones + "]', N'U') IS NULL " +
                "CREATE TABLE [dbo].[" + tablaDelegaciones + "] ([idDelegacion] [int] NOT NULL PRIMARY KEY, [idUsuario] [int] NOT NULL, " +
                "[idUsuarioDelegado] [int] NOT NULL, [FechaInicio] [datetime] NOT NULL, [FechaFin] [datetime] NOT NULL, [Activo] [bit] NOT NULL DEFAULT 1, [FechaRegistro] [datetime] NULL)", conexion);
            lblNombreUsuario.Text = objFunciones.getSelectQueryString("Presupuesto_Usuario", "Nombre", "idUsuario = " + idUsuario.ToString(), conexion);
            // The current user is left out of the candidates, and a null Activo counts as active.
            DataTable dtUsuarios = objFunciones.SELECT_DataTable("SELECT idUsuario, Nombre FROM Presupuesto_Usuario WHERE ISNULL(Activo, 1) = 1 AND idUsuario <> " +
                idUsuario.ToString() + " ORDER BY Nombre", conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            cbUsuarioDelegado.DisplayMember = "Nombre";
            cbUsuarioDelegado.ValueMember = "idUsuario";
            cbUsuarioDelegado.DataSource = dtUsuarios;
            // No user is preselected, so the null SelectedValue check in tsbDelegar forces an
            // explicit choice.
            cbUsuarioDelegado.SelectedIndex = -1;
            cargarDelegaciones();
        }

        private void cargarDelegaciones()
        {
            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            if (conexion == null) return;
            // The LEFT JOIN keeps a delegation listed, with an empty name, even when its delegate
            // has no row in Presupuesto_Usuario.
            dgvDelegaciones.DataSource = objFunciones.SELECT_DataTable("SELECT D.idDelegacion AS ID, U.Nombre AS [Delegado a], D.FechaInicio AS Del, D.FechaFin AS Al, D.Activo " +
                "FROM " + tablaDelegaciones + " D LEFT JOIN Presupuesto_Usuario U ON U.idUsuario = D.idUsuarioDelegado WHERE D.idUsuario = " + idUsuario.ToString() +
                " ORDER BY D.FechaInicio DESC", conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            // Column 0 is the delegation id, hidden from view but read by tsbCancelarDelegacion.
            if (dgvDelegaciones.Columns.Count > 0) dgvDelegaciones.Columns[0].Visible = false;
        }

        private void tsbDelegar_Click(object sender, EventArgs e)
        {
            if (cbUsuarioDelegado.SelectedValue == null)
            {
                MessageBox.Show("Seleccione el usuario al que se delegan las firmas.", "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Only calendar dates are compared, so the same start and end day is a valid one-day
            // delegation.
            if (dtpFechaFin.Value.Date < dtpFechaInicio.Value.Date)
            {
                MessageBox.Show("La fecha final no puede ser menor que la inicial.", "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            if (conexion == null) return;
            // The new id is the current maximum plus one, read over the same connection just
            // before the insert.
            int id = objFunciones.doObtenerMaximo(tablaDelegaciones, "idDelegacion", conexion) + 1;
            // The end date is stored at 23:59:59 so the whole last day is covered, while the start
            // is passed as a bare date, which means midnight.
            bool error = objFunciones.setInsertQuery(tablaDelegaciones, "idDelegacion, idUsuario, idUsuarioDelegado, FechaInicio, FechaFin, Activo, FechaRegistro",
                id.ToString() + ", " + idUsuario.ToString() + ", " + Convert.ToInt32(cbUsuarioDelegado.SelectedValue).ToString() + ", '" +
                dtpFechaInicio.Value.ToString("yyyyMMdd") + "', '" + dtpFechaFin.Value.ToString("yyyy-MM-dd") + "T23:59:59', 1, GETDATE()", conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            // The return value is named error, so false is taken as success, and only then is the
            // grid reloaded.
            if (!error)
            {
                MessageBox.Show("Se delegaron las firmas.", "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cargarDelegaciones();
            }
        }

        private void tsbCancelarDelegacion_Click(object sender, EventArgs e)
        {
            if (dgvDelegaciones.CurrentRow == null) return;
            if (MessageBox.Show("¿Desea cancelar la delegación seleccionada?", "Mensaje del Sistema", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            if (conexion == null) return;
            // The row is kept with Activo set to 0, so it stays in the history grid.
            objFunciones.setUpdateQuery("UPDATE " + tablaDelegaciones + " SET Activo = 0 WHERE idDelegacion = " +
                Convert.ToInt32(dgvDelegaciones.CurrentRow.Cells[0].Value).ToString(), conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            cargarDelegaciones();
        }

        private void tsbCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
