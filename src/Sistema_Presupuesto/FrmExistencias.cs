/*
 * Shows how much stock each product of a request has and records a warehouse withdrawal order for
 * it. Load adds requested and to-withdraw quantities to the given table and binds it to the grid.
 * The register button checks those quantities and writes one order header plus one detail row per
 * product with something to withdraw. The grid can be edited only while ordenRetiroRegistrado is
 * zero and soloConsulta is false, and a successful registration locks it for the rest of the
 * form's life.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    // Existencias en almacén de los productos de una solicitud; registra la orden de retiro de almacén.
    public partial class FrmExistencias : Form
    {
        clsFuncionesConexionSQL objConexion = new clsFuncionesConexionSQL();
        clsFunciones objFunciones = new clsFunciones();

        private DataTable dtDatos;
        private string cotTipo;
        private int idSolicitud;
        private string[,] codigosProdCant;
        private int idUsuario;
        private string empresa;
        private string formato;
        /// <summary>
        /// Zero means no withdrawal order exists yet for this request. Any other value keeps the
        /// form read-only, and it is set to 1 once an order is saved here.
        /// </summary>
        private int ordenRetiroRegistrado;
        private bool soloConsulta;

        // dtDatos: Codigo, Nombre, Descripcion, Uso, Cantidad, Existencia, Gramaje, PesoPergamino; codigosProdCant: [0, i] código, [1, i] cantidad solicitada
        public FrmExistencias(DataTable dtDatos, string cotTipo, int idSolicitud, string solicitante, string referencia, string observaciones,
            string[,] codigosProdCant, int idUsuario, string empresa, string formato, int ordenRetiroRegistrado, bool soloConsulta)
        {
            InitializeComponent();
            this.dtDatos = dtDatos ?? new DataTable();
            this.cotTipo = cotTipo ?? "";
            this.idSolicitud = idSolicitud;
            this.codigosProdCant = codigosProdCant;
            this.idUsuario = idUsuario;
            this.empresa = empresa;
            this.formato = formato;
            this.ordenRetiroRegistrado = ordenRetiroRegistrado;
            this.soloConsulta = soloConsulta;
            lblSolicitud.Text = "Solicitud " + idSolicitud + "  " + (referencia ?? "") + "  " + (solicitante ?? "") + (this.cotTipo.Length > 0 ? "  Tipo: " + this.cotTipo : "");
            lblObservaciones.Text = observaciones ?? "";
        }

        /// <summary>
        /// Reads a cell or string as a number in the current culture and returns 0 for null,
        /// DBNull, blank or non-numeric text, so an unreadable stock counts as no stock.
        /// </summary>
        private static double numero(object valor)
        {
            double d;
            return double.TryParse(Convert.ToString(valor), NumberStyles.Any, CultureInfo.CurrentCulture, out d) ? d : 0;
        }

        private void FrmExistencias_Load(object sender, EventArgs e)
        {
            // The check on Solicitado keeps the two columns from being added twice. A table with
            // fewer than six columns gets neither column, which also hides the register button.
            if (dtDatos.Columns.Count >= 6 && !dtDatos.Columns.Contains("Solicitado"))
            {
                dtDatos.Columns.Add("Solicitado", typeof(double));
                dtDatos.Columns.Add("Retirar", typeof(double));
                foreach (DataRow r in dtDatos.Rows)
                {
                    double solicitado = 0;
                    // A code may appear several times in codigosProdCant. Both sides are trimmed
                    // before matching and every match is summed, e.g. entries of 3 and 2 for the
                    // same code give 5.
                    if (codigosProdCant != null)
                        for (int i = 0; i < codigosProdCant.GetLength(1); i++)
                            if (r[0].ToString().Trim().Equals((codigosProdCant[0, i] ?? "").Trim()))
                                solicitado += numero(codigosProdCant[1, i]);
                    r["Solicitado"] = solicitado;
                    // The default withdrawal is the requested quantity capped at the stock in
                    // column 5 and never below zero: requested 10 with stock 4 gives 4, and a
                    // stock of -2 gives 0.
                    r["Retirar"] = Math.Max(0, Math.Min(solicitado, numero(r[5])));
                }
            }
            dgvExistencias.DataSource = dtDatos;
            bool registrar = ordenRetiroRegistrado == 0 && !soloConsulta && dtDatos.Columns.Contains("Retirar");
            foreach (DataGridViewColumn c in dgvExistencias.Columns)
                c.ReadOnly = !(registrar && c.Name == "Retirar");
            tsbRegistrar.Visible = registrar;
            if (ordenRetiroRegistrado > 0)
                tslTitulo.Text = "Existencias (orden de retiro registrada)";
        }

        /// <summary>
        /// Raised when typed text can't be converted to the column's double type; cancelling keeps
        /// the user in the cell until a valid number is entered.
        /// </summary>
        private void dgvExistencias_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBox.Show("Capture una cantidad válida.", "Existencias", MessageBoxButtons.OK, MessageBoxIcon.Information);
            e.Cancel = true;
        }

        private void tsbRegistrar_Click(object sender, EventArgs e)
        {
            dgvExistencias.EndEdit();
            bool hayRetiro = false;
            foreach (DataRow r in dtDatos.Rows)
            {
                double retirar = numero(r["Retirar"]);
                // Every row is checked before anything is written, and a single quantity below
                // zero or above its stock stops the whole order.
                if (retirar < 0 || retirar > numero(r[5]))
                {
                    MessageBox.Show("La cantidad a retirar de " + r[0] + " no puede ser mayor a la existencia.", "Existencias", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (retirar > 0) hayRetiro = true;
            }
            if (!hayRetiro)
            {
                MessageBox.Show("No hay cantidades a retirar.", "Existencias", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (MessageBox.Show("¿Registrar la orden de retiro de almacén de la solicitud " + idSolicitud + "?", "Existencias", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            SqlConnection conn = objConexion.doConexionSQLContabilidad(empresa);
            if (conn == null)
                return;
            try
            {
                // A true result is treated as a failure, so nothing more is written; the finally
                // block still closes the connection.
                if (objFunciones.setInsertQuery("FAC_CotOrdenRetiroAlmacen", "IdCotSolicitudCot", idSolicitud.ToString(), conn))
                    return;
                // The new order's id is taken as the highest id stored for this request.
                int idOrden = objFunciones.getSelectQueryInt("FAC_CotOrdenRetiroAlmacen", "MAX(IdCotOrdenRetiroAlmacen)", "IdCotSolicitudCot = " + idSolicitud, conn);
                foreach (DataRow r in dtDatos.Rows)
                {
                    double retirar = numero(r["Retirar"]);
                    if (retirar <= 0) continue;
                    string cod = r[0].ToString().Trim().Replace("'", "''");
                    // The same code fills three code columns. CantidadFinal is the stock left
                    // after the withdrawal, e.g. stock 10 and withdrawal 4 store 6. Numbers use
                    // the invariant culture so the SQL text always has a '.' decimal point.
                    objFunciones.setInsertQuery("FAC_CotOrdenRetiroAlmaceDetalle",
                        "IdCotOrdenRetiroAlmacen, Codigo, CodigoProducto, RetDetCodigoInterno, Nombre, Descripcion, CantidadFinal, RetDetCantidadConsumoInterno, Gramaje, PesoPergamino",
                        idOrden + ", '" + cod + "', '" + cod + "', '" + cod + "', '" + r[1].ToString().Replace("'", "''") + "', '" + r[2].ToString().Trim().Replace("'", "''") + "', "
                        + (numero(r[5]) - retirar).ToString(CultureInfo.InvariantCulture) + ", " + retirar.ToString(CultureInfo.InvariantCulture) + ", "
                        + numero(r[6]).ToString(CultureInfo.InvariantCulture) + ", " + numero(r[7]).ToString(CultureInfo.InvariantCulture), conn);
                }
                // Marks the order as registered and locks the grid so this form can't record it a
                // second time.
                ordenRetiroRegistrado = 1;
                tsbRegistrar.Visible = false;
                foreach (DataGridViewColumn c in dgvExistencias.Columns)
                    c.ReadOnly = true;
                MessageBox.Show("Se registró la orden de retiro de almacén " + idOrden + ".", "Existencias", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                objConexion.doCerrarConexionSQL(conn);
            }
        }

        private void tsbCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
