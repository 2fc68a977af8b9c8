/*
 * Shows one year's budget lines in a grid and lets the user either add new lines read from an
 * Excel sheet or edit the monthly amounts of existing lines, writing the results through the
 * helper query objects over one SQL connection. The constructor flag tipoVent picks the mode: true
 * adds lines from Excel, false consults and modifies. On Load the form opens the connection, asks
 * for a year through frmSelectAnio and fills the grid from v_budget. Every method relies on the
 * grid's column order by index: hidden id, Cost, Budget, twelve amounts, Total. The modo flag
 * marks a pending load or edit, which Aceptar saves and tsbCerrar cancels, and presupDTTemp holds
 * an untouched copy of the loaded rows so that modifications can be saved as differences.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using OfficeOpenXml;
using System.IO;
using System.Linq;

namespace Sistema_Presupuesto
{
    public partial class frmPresupuestos : Form
    {
        /// <summary>
        /// Declared here instead of with the other designer fields. The designer code still builds
        /// it and wires its Click to tsbCerrar_Click. Its Text switches between "Cerrar" and
        /// "Cancelar" to show whether a click closes the form or discards pending work.
        /// </summary>
        public ToolStripButton tsbCerrar;

        /// <summary>
        /// objFunConSQL opens and closes the connection for the given empresa. objFunSQL runs every
        /// select and insert in this form over conSQL.
        /// </summary>
        private clsFuncionesConexionSQL objFunConSQL;
        private clsFunciones objFunSQL;
        private SqlConnection conSQL;

        /// <summary>
        /// Year chosen in frmSelectAnio. A value of 0 means no year was picked, and the form then
        /// closes.
        /// </summary>
        private int anio;
        private int idUsu;
        /// <summary>
        /// True for the window that adds lines from Excel, false for the window that consults and
        /// modifies existing lines.
        /// </summary>
        private bool tipoVent;
        /// <summary>
        /// True while loaded Excel rows or edited amounts wait for Aceptar. While it is true,
        /// tsbCerrar cancels instead of closing the form.
        /// </summary>
        private bool modo;
        /// <summary>
        /// Set by frmSelectAnio. When true, the year's existing lines are loaded first, and rows
        /// from the file are appended to them instead of replacing them.
        /// </summary>
        private bool agrePre;
        /// <summary>
        /// Set once at least one file row has been appended in agrePre mode. No shown code resets
        /// it to false.
        /// </summary>
        private bool activBotones;
        private string empresa;
        /// <summary>
        /// Format string used to write today's date into every insert.
        /// </summary>
        private string formatoSQL;
        /// <summary>
        /// Bound as the grid's DataSource, so the values typed into the grid land in this table.
        /// </summary>
        private DataTable presupDT;
        /// <summary>
        /// Snapshot taken when rows are loaded from the database. modificarPresupuesto compares the
        /// edited grid with it to find changed amounts.
        /// </summary>
        private DataTable presupDTTemp;

        /// <summary>
        /// Only stores the arguments and adapts the toolbar to the mode. The connection is not
        /// opened until Load runs.
        /// </summary>
        public frmPresupuestos(bool tipoVent, string empresa, string formatoSQL, int idUsu)
        {
            InitializeComponent();
            //Creacion de variables
            objFunConSQL = new clsFuncionesConexionSQL();
            objFunSQL = new clsFunciones();
            this.tipoVent = tipoVent;
            this.empresa = empresa;
            this.idUsu = idUsu;
            this.formatoSQL = formatoSQL;
            configVent();
        }

        private void frmPresupuestos_Load(object sender, EventArgs e)
        {
            // Every later database step checks this connection with comprobarConSQL before using
            // it.
            conSQL = objFunConSQL.doConexionSQLContabilidad(empresa);

            // If no year was chosen, seleccionarAnio has already called Close, so the grid is
            // neither set up nor filled.
            if (seleccionarAnio())
            {
                configDGV();
                llenarDGV();
            }
        }

        private void frmPresupuestos_FormClosing(object sender, FormClosingEventArgs e)
        {
            cerrarConexion();
        }

        /// <summary>
        /// Both modes start with Aceptar disabled. Consult mode hides the Excel button and shows
        /// Modificar, so in that mode the only way into editing is tsbMod_Click.
        /// </summary>
        private void configVent()
        {
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Location = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Location;
            
            FormBorderStyle = FormBorderStyle.FixedSingle;
            tsbAceptar.Enabled = false;
            tsbMod.Visible = false;

            if (!tipoVent)
            {
                toolStripLabel1.Image = global::Sistema_Presupuesto.Properties.Resources.modBudgetG;
                toolStripLabel1.Text = "CONSULTA PRESUPUESTO";
                tsbAgrExc.Visible = false;
                tsbMod.Visible = true;
            }

        }


        /// <summary>
        /// The grid starts read-only. cargarArchivo and tsbMod_Click turn editing on, and saving or
        /// cancelling turns it off again.
        /// </summary>
        private void configDGV()
        {
            dgvPresupuesto.RowHeadersVisible = false;
            dgvPresupuesto.AllowUserToAddRows = false;
            dgvPresupuesto.BackgroundColor = System.Drawing.Color.White;
            dgvPresupuesto.ReadOnly = true;
            dgvPresupuesto.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular);
            dgvPresupuesto.DefaultCellStyle.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular);
        }

        #region Funciones

        /// <summary>
        /// Returns true only for a connection that is not null and is in the Open state.
        /// </summary>
        private bool comprobarConSQL(SqlConnection con)
        {
            if (con != null)
            {
                if (con.State == ConnectionState.Open)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns false, after closing the form, when the user picks no year or when consult mode
        /// has nothing to show. Otherwise it stores the chosen year, and possibly agrePre, and
        /// returns true.
        /// </summary>
        private bool seleccionarAnio()
        {
            if (comprobarConSQL(conSQL))
            {
                // Reads the yr column of budget so the selector can offer the years that already
                // have lines.
                DataTable anioDT = objFunSQL.getSelectQueryBusquedaGrid("budget", "yr", "", this.conSQL);

                if ((anioDT != null) && (anioDT.Rows.Count > 0))
                {
                    frmSelectAnio frmSelecAA;

                    // The selector's first argument follows tipoVent, so the add window and the
                    // consult window get different selector behaviour.
                    if (this.tipoVent)
                    {
                        frmSelecAA = new frmSelectAnio(true, anioDT);
                    }
                    else
                    {
                        frmSelecAA = new frmSelectAnio(false, anioDT);
                    }

                    // anio and agrePre are read after the modal dialog returns and before it is
                    // disposed.
                    frmSelecAA.ShowDialog();

                    this.anio = frmSelecAA.anio;
                    this.agrePre = frmSelecAA.agrePre;
                    frmSelecAA.Dispose();

                    lblAnioNum.Text = anio.ToString();

                    // A year of 0 means the selector was left without a choice.
                    if(anio == 0)
                    {
                        this.Close();
                        return false;
                    }
                }
                else
                {
                    // No year is registered yet. Add mode still opens the selector so a first year
                    // can be chosen. agrePre is not read on this path and keeps its default false,
                    // so cargarArchivo will build a fresh table.
                    if (this.tipoVent)
                    {
                        frmSelectAnio frmSelecAA = new frmSelectAnio(true, anioDT);
                        frmSelecAA.ShowDialog();
                        this.anio = frmSelecAA.anio;
                        frmSelecAA.Dispose();

                        lblAnioNum.Text = anio.ToString();

                        if (anio == 0)
                        {
                            this.Close();
                            return false;
                        }
                    }
                    else
                    {
                        // Consult mode has nothing to show without registered years, so the form
                        // closes.
                        MessageBox.Show("No hay presupuestos registrrados", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.Close();
                        return false;
                    }
                    
                }
            }
            else
            {
                // On a closed connection this branch only shows the message and then reaches
                // return true. Load therefore continues, and llenarDGV shows its own connection
                // message.
                MessageBox.Show("Problemas con la conexion de la base de datos", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return true;
        }

        private void cerrarConexion()
        {
            if (comprobarConSQL(this.conSQL))
            {
                objFunConSQL.doCerrarConexionSQL(this.conSQL);
            }
        }

        private void llenarDGV()
        {
            if (comprobarConSQL(this.conSQL))
            {
                // The order of this column list fixes the grid indexes used everywhere: 0 idbudget
                // (hidden), 1 Cost, 2 Budget, 3 to 14 amount0 to amount11, 15 Total.
                presupDT = objFunSQL.getSelectQueryBusquedaGrid("v_budget", "idbudget, Cost, Budget, amount0, amount1, amount2, amount3, amount4, amount5, amount6, amount7, amount8, amount9, amount10, amount11, Total", "v_budget.yr = " + anio.ToString() + "", this.conSQL);

                if ((presupDT != null) && (presupDT.Rows.Count > 0))
                {
                    // A copy is needed because presupDT becomes the DataSource and takes the
                    // user's edits. presupDTTemp must keep the stored amounts.
                    presupDTTemp = new DataTable();
                    presupDTTemp = presupDT.Copy();

                    dgvPresupuesto.DataSource = presupDT;
                    // The id stays in the table for matching and inserting, but the user never
                    // sees it.
                    dgvPresupuesto.Columns[0].Visible = false;
                    dgvPresupuesto.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    // "c2" shows each amount as currency with two decimals.
                    // dgvPresupuesto_CellValidating parses it back using the Currency number
                    // style.
                    dgvPresupuesto.Columns[3].DefaultCellStyle.Format = "c2";
                    dgvPresupuesto.Columns[4].DefaultCellStyle.Format = "c2";
                    dgvPresupuesto.Columns[5].DefaultCellStyle.Format = "c2";
                    dgvPresupuesto.Columns[6].DefaultCellStyle.Format = "c2";
                    dgvPresupuesto.Columns[7].DefaultCellStyle.Format = "c2";
                    dgvPresupuesto.Columns[8].DefaultCellStyle.Format = "c2";
                    dgvPresupuesto.Columns[9].DefaultCellStyle.Format = "c2";
                    dgvPresupuesto.Columns[10].DefaultCellStyle.Format = "c2";
                    dgvPresupuesto.Columns[11].DefaultCellStyle.Format = "c2";
                    dgvPresupuesto.Columns[12].DefaultCellStyle.Format = "c2";
                    dgvPresupuesto.Columns[13].DefaultCellStyle.Format = "c2";
                    dgvPresupuesto.Columns[14].DefaultCellStyle.Format = "c2";
                    // Recomputes column 15 and the total label from the twelve amount columns.
                    calcularPresupuesto();
                    dgvPresupuesto.Columns[15].DefaultCellStyle.Format = "c2";
                    dgvPresupuesto.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;

                    // In agrePre mode every row loaded here already exists in the database, so it
                    // is greyed and locked. Only rows later appended from the file, which have id
                    // 0, stay editable.
                    if (agrePre)
                    {
                        foreach (DataGridViewRow item in dgvPresupuesto.Rows)
                        {
                            item.DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
                            item.ReadOnly = true;
                        }
                    }
                    
                }
            }
            else
            {
                MessageBox.Show("Problemas con la conexion de la base de datos", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Runs validarInfoPres, then inserts every new grid row into tt_budget, closes the edit
        /// state and shows a success message.
        /// </summary>
        private void agregarPresupuesto()
        {
            if (validarInfoPres())
            {
                if (comprobarConSQL(this.conSQL))
                {
                    // New ids continue from the current maximum tt_id. For example, with a maximum
                    // of 40 and three new rows, the inserts use 41, 42 and 43.
                    int idprespuesto = objFunSQL.getSelectQueryId("tt_budget", "MAX(tt_id) AS maxid", "", this.conSQL) + 1;

                    foreach (DataGridViewRow item in dgvPresupuesto.Rows)
                    {
                        // Only rows appended from the file carry id 0. Rows loaded from v_budget
                        // have their real idbudget and are skipped.
                        if (item.Cells[0].Value.ToString().Equals("0"))
                        {
                            // Single quotes in Cost and Budget are doubled before being placed
                            // inside quoted values. Amounts go in as the cell text, the year comes
                            // from lblAnioNum, and the date is today formatted with formatoSQL.
                            objFunSQL.setInsertQuery("tt_budget", "tt_id,Cost,Budget,amount0,amount1,amount2,amount3,amount4,amount5,amount6,amount7,amount8,amount9,amount10,amount11,yr,idusr,datec", idprespuesto.ToString() + ",'" + item.Cells[1].Value.ToString().Replace("'", "''") + "','" + item.Cells[2].Value.ToString().Replace("'", "''") + "','" + item.Cells[3].Value.ToString() + "','" + item.Cells[4].Value.ToString() + "','" + item.Cells[5].Value.ToString() + "','" + item.Cells[6].Value.ToString() + "','" + item.Cells[7].Value.ToString() + "','" + item.Cells[8].Value.ToString() + "','" + item.Cells[9].Value.ToString() + "','" + item.Cells[10].Value.ToString() + "','" + item.Cells[11].Value.ToString() + "','" + item.Cells[12].Value.ToString() + "','" + item.Cells[13].Value.ToString() + "','" + item.Cells[14].Value.ToString() + "'," + lblAnioNum.Text + "," + idUsu.ToString() + ",'" + DateTime.Today.ToString(formatoSQL) + "'", this.conSQL);

                            idprespuesto++;
                        }

                    }
                    tsbAceptar.Enabled = false;
                    tsbCerrar.Text = "Cerrar";
                    modo = false;
                    // In agrePre mode the grid is reloaded, so the inserted rows come back with
                    // their ids and are greyed like the other stored rows.
                    if (agrePre)
                    {
                        llenarDGV();

                    }
                    dgvPresupuesto.ReadOnly = true;
                    MessageBox.Show("Se insertaron los registros con exito", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Problemas con la conexion de la base de datos", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Checks run in order and stop at the first failure, showing a message and returning
        /// false. The grid checks cover empty keys and clashes between pairs of rows. The database
        /// checks require each Cost to exist in costo_centros and each non-empty Budget to exist in
        /// subpartidas.
        /// </summary>
        private bool validarInfoPres()
        {
            int index;
            //Validamos que el partidad y subpartida no sean vacias.
            foreach (DataGridViewRow item in dgvPresupuesto.Rows)
            {
                // A row with both Cost and Budget empty is rejected first, with its own message.
                if (item.Cells[1].Value.ToString().Equals("") && item.Cells[2].Value.ToString().Equals(""))
                {
                    MessageBox.Show("Hay lineas vacias en las partidas y subpartidas. Revise el excel", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }

            //Validamos que los partidas no sean vaciaor
            foreach (DataGridViewRow item in dgvPresupuesto.Rows)
            {
                // Any other row with an empty Cost is rejected here, so every later check can
                // assume a non-empty Cost.
                if (item.Cells[1].Value.ToString().Equals(""))
                {
                    MessageBox.Show("Hay partidas vacias. Si no hay alguna, asegurese de eliminar las lineas vacias en el excel y guardar los cambios", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }

            // index tracks the position of item, so each row is compared with every other row but
            // never with itself.
            index = 0;

            //Validamos que cuando la subpartida no tenga registro en la partida, se inserte como vacio y si existe registro, que este sea diferente
            foreach (DataGridViewRow item in dgvPresupuesto.Rows)
            {

                // Rejects two rows that share a Cost when both have an empty Budget.
                for (int i = 0; i < dgvPresupuesto.Rows.Count; i++)
                {
                    if (index != i)
                    {
                        //validar subpartidas en el dgv
                        if (item.Cells[2].Value.ToString().Equals("") && item.Cells[1].Value.ToString().Equals(dgvPresupuesto.Rows[i].Cells[1].Value.ToString()) && dgvPresupuesto.Rows[i].Cells[2].Value.ToString().Equals(""))
                        {
                            MessageBox.Show("Hay registros de partida repetidas, por favor verificar las lineas del excel", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return false;
                        }
                    }
                }

                // Rejects two rows with the same Cost and the same Budget, whether or not that
                // Budget is empty.
                for (int i = 0; i < dgvPresupuesto.Rows.Count; i++)
                {
                    if (index != i)
                    {
                        //validar subpartidas en el dgv
                        if (item.Cells[1].Value.ToString().Equals(dgvPresupuesto.Rows[i].Cells[1].Value.ToString()) && item.Cells[2].Value.ToString().Equals(dgvPresupuesto.Rows[i].Cells[2].Value.ToString()))
                        {
                            MessageBox.Show("Hay subpartidas repetidas, por favor verificar las lineas del excel", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return false;
                        }
                    }
                }

                // Rejects any row whose Cost is shared by a different row that has an empty
                // Budget. For example, the rows (A, "") and (A, "x") stop here when item is (A,
                // "x").
                for (int i = 0; i < dgvPresupuesto.Rows.Count; i++)
                {
                    if (index != i)
                    {
                        //validar subpartidas en el dgv
                        if (dgvPresupuesto.Rows[i].Cells[2].Value.ToString().Equals("") && item.Cells[1].Value.ToString().Equals(dgvPresupuesto.Rows[i].Cells[1].Value.ToString()))
                        {
                            MessageBox.Show("No existe la partida " + item.Cells[1].Value.ToString() + ". Favor de insertar la partida o borrar la subpartida en el excel.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return false;
                        }
                    }
                }
                index++;
            }

            // The checks against the database need the connection. Without it, validation fails.
            if (comprobarConSQL(conSQL))
            {
                bool valido = false;

                // Each Cost must equal some id_cumple in costo_centros. If that table comes back
                // with no rows, the inner loop never runs, valido stays false and the first row
                // fails.
                DataTable cveCostoDT = objFunSQL.getSelectQueryBusquedaGrid("costo_centros", "id_cumple", "", this.conSQL);

                foreach (DataGridViewRow item in dgvPresupuesto.Rows)
                {
                    foreach (DataRow valores in cveCostoDT.Rows)
                    {
                        // An empty Cost also counts as a match, although empty Costs were already
                        // rejected above.
                        if (item.Cells[1].Value.ToString().Equals("") || (item.Cells[1].Value.ToString().Equals(valores[0].ToString())))
                        {
                            valido = true;
                            break;
                        }
                        else
                        {
                            valido = false;
                        }
                    }

                    if (!valido)
                    {
                        MessageBox.Show("El costo " + item.Cells[1].Value.ToString() + " no existe. Por favor vaya a costos centros y dale de alta.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                }

                // valido is true here because every row found a match.
                if (valido)
                {
                    cveCostoDT = new DataTable();
                    // Valid subpartidas are those with idflag 1 or 0. An empty Budget passes
                    // without a match.
                    cveCostoDT = objFunSQL.getSelectQueryBusquedaGrid("subpartidas", "id_subpartida", "idflag = 1 OR idflag = 0", this.conSQL);

                    foreach (DataGridViewRow item in dgvPresupuesto.Rows)
                    {
                        if(cveCostoDT != null && cveCostoDT.Rows.Count > 0)
                        {
                            foreach (DataRow valores in cveCostoDT.Rows)
                            {
                                if (item.Cells[2].Value.ToString().Equals("") || (item.Cells[2].Value.ToString().Equals(valores[0].ToString())))
                                {
                                    valido = true;
                                    break;
                                }
                                else
                                {
                                    valido = false;
                                }
                            }

                            if (!valido)
                            {
                                MessageBox.Show("La subpartida " + item.Cells[2].Value.ToString() + " no existe. Por favor vaya a subpartidas y dale de alta.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return false;
                            }
                        }
                        else
                        {
                            // With no subpartidas available, a row with a non-empty Budget fails.
                            // A row with an empty Budget keeps the true value left by the previous
                            // check.
                            if (!item.Cells[2].Value.ToString().Equals(""))
                            {
                                valido = false;
                            }
                            if (!valido)
                            {
                                MessageBox.Show("No hay subpartidas registradas.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return false;
                            }
                        }
                        
                    }
                }
            }
            else
            {
                MessageBox.Show("Problemas con la conexion de la base de datos", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            return true;
        }

        /// <summary>
        /// After confirmation, saves edits in consult mode as one tt_updbudget insert for each
        /// changed amount, holding the difference from the stored value. It then leaves edit mode.
        /// </summary>
        private void modificarPresupuesto()
        {
            if (MessageBox.Show("¿Estas seguro de modificar?", "Modificar", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                if (comprobarConSQL(conSQL))
                {
                    double valnue = 0;
                    double valor = 0;

                    // Moving the current cell one column left and back ends the edit in progress,
                    // so the value still being typed is committed before the comparison. This is
                    // done only for columns above 2, where a left neighbour exists.
                    if (dgvPresupuesto.CurrentCell.ColumnIndex > 2)
                    {
                        dgvPresupuesto.CurrentCell = dgvPresupuesto.Rows[dgvPresupuesto.CurrentCell.RowIndex].Cells[dgvPresupuesto.CurrentCell.ColumnIndex - 1];
                        dgvPresupuesto.CurrentCell = dgvPresupuesto.Rows[dgvPresupuesto.CurrentCell.RowIndex].Cells[dgvPresupuesto.CurrentCell.ColumnIndex + 1];
                    }

                    foreach (DataGridViewRow item in dgvPresupuesto.Rows)
                    {
                        // Rows are matched to the snapshot by the hidden id in column 0, not by
                        // their position, so a re-sorted grid still compares the right rows.
                        for (int i = 0; i <= presupDTTemp.Rows.Count - 1; i++)
                        {
                            if (item.Cells[0].Value.ToString().Equals(presupDTTemp.Rows[i][0].ToString()))
                            {
                                for (int j = 0; j <= presupDTTemp.Columns.Count - 1; j++)
                                {
                                    // Only the twelve amount columns, 3 to 14, are compared. Total
                                    // and the text columns are ignored.
                                    if (j > 2 && j < 15)
                                    {
                                        valnue = double.Parse(item.Cells[j].Value.ToString());
                                        valor = double.Parse(presupDTTemp.Rows[i][j].ToString());

                                        if (valnue != valor)
                                        {
                                            // Only the change is stored. For example, if amount0
                                            // was 500 and is now 650, the insert carries 150.
                                            valnue = valnue - valor;
                                            // detail is j minus 2, giving 1 for amount0 (column 3)
                                            // through 12 for amount11 (column 14). The amount is
                                            // rounded to two decimals.
                                            objFunSQL.setInsertQuery("tt_updbudget", "upd_id,detail,amount,idusr,datec", "" + item.Cells[0].Value.ToString() + "," + (j - 2) + "," + Math.Round(valnue, 2).ToString() + "," + idUsu.ToString() + ",'" + DateTime.Today.ToString(formatoSQL) + "'", this.conSQL);
                                        }
                                    }

                                }
                            }
                        }
                    }
                    
                    // Puts the toolbar back in its resting consult state and locks the grid. No
                    // reload is done here.
                    tsbMod.Enabled = true;
                    tsbAceptar.Enabled = false;
                    tsbCerrar.Text = "Cerrar";
                    modo = false;
                    dgvPresupuesto.ReadOnly = true;
                }
                else
                {
                    MessageBox.Show("Problemas con la conexion de la base de datos", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Reads the first worksheet of the chosen file into presupDT, binds it to the grid with
        /// only the amounts editable, and enters the pending state that Aceptar saves through
        /// agregarPresupuesto.
        /// </summary>
        private void cargarArchivo(string filePath)
        {
                bool pasoAnio = false;
                string[] valores = new string[14];

                
                // A fresh table gets the same 16 columns as the v_budget query, so the indexes
                // match. In agrePre mode presupDT still holds the rows from llenarDGV, and the
                // file rows are appended to them.
                if (!agrePre)
                {
                    presupDT = new DataTable();
                    presupDT.Columns.Add("id", typeof(int));
                    presupDT.Columns.Add("Cost", typeof(string));
                    presupDT.Columns.Add("Budget", typeof(string));
                    presupDT.Columns.Add("amount0", typeof(double));
                    presupDT.Columns.Add("amount1", typeof(double));
                    presupDT.Columns.Add("amount2", typeof(double));
                    presupDT.Columns.Add("amount3", typeof(double));
                    presupDT.Columns.Add("amount4", typeof(double));
                    presupDT.Columns.Add("amount5", typeof(double));
                    presupDT.Columns.Add("amount6", typeof(double));
                    presupDT.Columns.Add("amount7", typeof(double));
                    presupDT.Columns.Add("amount8", typeof(double));
                    presupDT.Columns.Add("amount9", typeof(double));
                    presupDT.Columns.Add("amount10", typeof(double));
                    presupDT.Columns.Add("amount11", typeof(double));
                    presupDT.Columns.Add("Total", typeof(double));
                }

            try
            {
                // Only the last character of the path is checked. A path ending in 's', such as
                // ".xls", is converted to ".xlsx" first, because ExcelPackage reads only the newer
                // format.
                string excelExtencion = filePath[filePath.Length - 1].ToString();
                //Aqui es donde comprobamos si el archivo los guarda en excel 2007 o xl, si se guarda en xl hacemos las conversiones para guardar en excel 2007

                if (excelExtencion == "s")
                {
                    filePath = Convertx(filePath);
                }
                //crear ojeto de paquete con ruta de archivo excel creado
                ExcelPackage excel = new ExcelPackage(new FileInfo(filePath));
                //obetemeos la primer hoja del libro de excel
                var workbook = excel.Workbook.Worksheets.First();
                
                //for para iterar en cada fila del excel hasta la ultima
                for (var i = 1; i <= workbook.Dimension.End.Row; i++)
                {
                    // The first sheet row must carry the chosen year in column B. After a match,
                    // i++ followed by continue moves i from 1 to 3, so row 2 is skipped and data
                    // is read from row 3 on.
                    if (!pasoAnio)
                    {
                        //Obtenemos el año para comparar si el año seleccionado en el programa es el mismo guardado el excel, de lo contrario no impirmimos el excel
                        if (workbook.Cells[i, 2].Value != null)
                        {
                            if (workbook.Cells[i, 2].Value.ToString().Equals(anio.ToString()))
                            {
                                i++;
                                pasoAnio = true;
                                continue;
                            }
                            else
                            {
                                // On a mismatch pasoAnio stays false and the loop ends. Nothing is
                                // read and the grid is not rebound.
                                MessageBox.Show("El año seleccionado no es igual al del archivo.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                break;
                            }
                        }
                        else
                        {
                            MessageBox.Show("El excel no cuenta con año, Verifique que el excel este correcto.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        }
                    }

                    // Reset for every row so that an empty cell yields "" instead of the previous
                    // row's value.
                    valores[0] = "";
                    valores[1] = "";
                    valores[2] = "";
                    valores[3] = "";
                    valores[4] = "";
                    valores[5] = "";
                    valores[6] = "";
                    valores[7] = "";
                    valores[8] = "";
                    valores[9] = "";
                    valores[10] = "";
                    valores[11] = "";
                    valores[12] = "";
                    valores[13] = "";

                    //leemos los valores del excel obetando su valor
                    if (workbook.Cells[i, 1].Value != null)
                    {
                        // Column A holds the Cost, column B the Budget, and columns C to N the
                        // twelve amounts, stored in valores[0] to valores[13].
                        valores[0] = workbook.Cells[i, 1].Value.ToString();
                    }
                    if (workbook.Cells[i, 2].Value != null)
                    {
                        valores[1] = workbook.Cells[i, 2].Value.ToString();
                    }
                    if (workbook.Cells[i, 3].Value != null)
                    {
                        valores[2] = workbook.Cells[i, 3].Value.ToString();
                    }
                    if (workbook.Cells[i, 4].Value != null)
                    {
                        valores[3] = workbook.Cells[i, 4].Value.ToString();
                    }
                    if (workbook.Cells[i, 5].Value != null)
                    {
                        valores[4] = workbook.Cells[i, 5].Value.ToString();
                    }
                    if (workbook.Cells[i, 6].Value != null)
                    {
                        valores[5] = workbook.Cells[i, 6].Value.ToString();
                    }
                    if (workbook.Cells[i, 7].Value != null)
                    {
                        valores[6] = workbook.Cells[i, 7].Value.ToString();
                    }
                    if (workbook.Cells[i, 8].Value != null)
                    {
                        valores[7] = workbook.Cells[i, 8].Value.ToString();
                    }
                    if (workbook.Cells[i, 9].Value != null)
                    {
                        valores[8] = workbook.Cells[i, 9].Value.ToString();
                    }
                    if (workbook.Cells[i, 10].Value != null)
                    {
                        valores[9] = workbook.Cells[i, 10].Value.ToString();
                    }
                    if (workbook.Cells[i, 11].Value != null)
                    {
                        valores[10] = workbook.Cells[i, 11].Value.ToString();
                    }
                    if (workbook.Cells[i, 12].Value != null)
                    {
                        valores[11] = workbook.Cells[i, 12].Value.ToString();
                    }
                    if (workbook.Cells[i, 13].Value != null)
                    {
                        valores[12] = workbook.Cells[i, 13].Value.ToString();
                    }
                    if (workbook.Cells[i, 14].Value != null)
                    {
                        valores[13]= workbook.Cells[i, 14].Value.ToString();
                    }
                    
                    // Rows with a blank column A are skipped, so blank rows in the sheet add
                    // nothing.
                    if (!valores[0].Trim().Equals(""))
                    {
                        if (agrePre)
                        {
                            // In agrePre mode a file row is dropped when a grid row has the same
                            // Cost and either that grid row's Budget is empty, the file row's
                            // Budget is empty, or both Budgets are equal. For example, file (A,
                            // "y") is kept next to grid (A, "x") but dropped next to grid (A, "").
                            bool nuecos = true;
                            // New rows are appended only when the grid already has rows.
                            if (dgvPresupuesto.Rows.Count > 0)
                            {
                                foreach (DataGridViewRow item in dgvPresupuesto.Rows)
                                {
                                    if (item.Cells[1].Value.ToString().Equals(valores[0]) & nuecos)
                                    {
                                        if (item.Cells[2].Value.ToString().Equals(""))
                                        {
                                            nuecos = false;
                                        }
                                        else if (valores[1].Equals(""))
                                        {
                                            nuecos = false;
                                        }
                                        else if (item.Cells[2].Value.ToString().Equals(valores[1]))
                                        {
                                            nuecos = false;
                                        }
                                        
                                    }
                                }

                                if (nuecos)
                                {
                                    activBotones = true;
                                    // Id 0 marks the row as new for agregarPresupuesto and for the
                                    // greying loops. Total starts at 0 until calcularPresupuesto
                                    // fills it. The amount strings are converted by the table's
                                    // double columns.
                                    presupDT.Rows.Add(0 , valores[0], valores[1], valores[2], valores[3], valores[4], valores[5], valores[6], valores[7], valores[8], valores[9], valores[10], valores[11], valores[12], valores[13], 0d);
                                }
                            }
                        }
                        else
                        {
                            presupDT.Rows.Add(0,valores[0], valores[1], valores[2], valores[3], valores[4], valores[5], valores[6], valores[7], valores[8], valores[9], valores[10], valores[11], valores[12], valores[13], 0d);
                        }
                    }
                    
                }
                // The grid is rebound only when the year matched and the table has rows.
                if ((presupDT != null) && (presupDT.Rows.Count > 0) && pasoAnio)
                {
                    this.dgvPresupuesto.ReadOnly = false;
                    this.dgvPresupuesto.DataSource = presupDT;
                    this.dgvPresupuesto.Columns[0].Visible = false;
                    this.dgvPresupuesto.Columns[0].ReadOnly = true;
                    this.dgvPresupuesto.Columns[1].ReadOnly = true;
                    this.dgvPresupuesto.Columns[2].ReadOnly = true;
                    // Only the twelve amount columns are editable. Id, Cost, Budget and Total stay
                    // locked.
                    this.dgvPresupuesto.Columns[3].ReadOnly = false;
                    this.dgvPresupuesto.Columns[4].ReadOnly = false;
                    this.dgvPresupuesto.Columns[5].ReadOnly = false;
                    this.dgvPresupuesto.Columns[6].ReadOnly = false;
                    this.dgvPresupuesto.Columns[7].ReadOnly = false;
                    this.dgvPresupuesto.Columns[8].ReadOnly = false;
                    this.dgvPresupuesto.Columns[9].ReadOnly = false;
                    this.dgvPresupuesto.Columns[10].ReadOnly = false;
                    this.dgvPresupuesto.Columns[11].ReadOnly = false;
                    this.dgvPresupuesto.Columns[12].ReadOnly = false;
                    this.dgvPresupuesto.Columns[13].ReadOnly = false;
                    this.dgvPresupuesto.Columns[14].ReadOnly = false;
                    this.dgvPresupuesto.Columns[15].ReadOnly = true;
                    this.dgvPresupuesto.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    calcularPresupuesto();
                    this.dgvPresupuesto.Columns[3].DefaultCellStyle.Format = "c2";
                    this.dgvPresupuesto.Columns[4].DefaultCellStyle.Format = "c2";
                    this.dgvPresupuesto.Columns[5].DefaultCellStyle.Format = "c2";
                    this.dgvPresupuesto.Columns[6].DefaultCellStyle.Format = "c2";
                    this.dgvPresupuesto.Columns[7].DefaultCellStyle.Format = "c2";
                    this.dgvPresupuesto.Columns[8].DefaultCellStyle.Format = "c2";
                    this.dgvPresupuesto.Columns[9].DefaultCellStyle.Format = "c2";
                    this.dgvPresupuesto.Columns[10].DefaultCellStyle.Format = "c2";
                    this.dgvPresupuesto.Columns[11].DefaultCellStyle.Format = "c2";
                    this.dgvPresupuesto.Columns[12].DefaultCellStyle.Format = "c2";
                    this.dgvPresupuesto.Columns[13].DefaultCellStyle.Format = "c2";
                    this.dgvPresupuesto.Columns[14].DefaultCellStyle.Format = "c2";
                    this.dgvPresupuesto.Columns[15].DefaultCellStyle.Format = "c2";
                    this.dgvPresupuesto.Columns[15].ReadOnly = true;
                    this.dgvPresupuesto.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                    // The pending state is entered in agrePre mode when something new was
                    // appended, or in fresh mode when activBotones was never set.
                    if (agrePre && activBotones)
                    {
                        tsbAgrExc.Enabled = false;
                        tsbAceptar.Enabled = true;
                        tsbCerrar.Text = "Cancelar";
                        modo = true;
                    }
                    else if (!agrePre && !activBotones)
                    {
                        tsbAgrExc.Enabled = false;
                        tsbAceptar.Enabled = true;
                        tsbCerrar.Text = "Cancelar";
                        modo = true;
                    }
                    MessageBox.Show("Los datos fueron subidos", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                // Existing rows, those with an id other than 0, are greyed and locked again after
                // the rebind.
                if (agrePre)
                {
                    foreach (DataGridViewRow item in dgvPresupuesto.Rows)
                    {
                        if (!item.Cells[0].Value.ToString().Equals("0"))
                        {
                            item.DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
                            item.ReadOnly = true;
                        }
                    }
                }


            }
            catch (Exception ex)
            {
                // Any exception while opening, converting, reading or binding the file ends here
                // with the exception's message. The grid keeps whatever state it had reached.
                MessageBox.Show("Ocurrio un error al cargar el archivo. Error: " + ex.Message, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// For each row, sums columns 3 up to ColumnCount - 2 into column 15, then shows the sum
        /// over all rows in lblTotalPre. With 16 columns this covers 3 to 14. For example, twelve
        /// amounts of 1000 give a row Total of 12000.
        /// </summary>
        private void calcularPresupuesto()
        {
            double subtotal = 0;
            double total = 0;
            
            foreach (DataGridViewRow item in dgvPresupuesto.Rows)
            {
                for (int i = 3; i < this.dgvPresupuesto.ColumnCount - 1; i++)
                {
                    // Each cell is parsed from its ToString under the current culture, so a
                    // non-numeric or null amount throws.
                    subtotal += double.Parse(item.Cells[i].Value.ToString());
                }
                item.Cells[15].Value = subtotal;
                total = total + subtotal;
                subtotal = 0;
            }
            lblTotalPre.Text = "Total: " + Math.Round(total, 2).ToString("c2");
            total = 0;
        }

        //Este metodo convierte el excel xl en excel 2007 para poder subir los archivos
        private string Convertx(string ruta)
        {
            //propiedades para abrir excel
            var xlApp = new Microsoft.Office.Interop.Excel.Application();
            // Opens the workbook in a new Excel instance through Interop, using Type.Missing for
            // all the optional arguments.
            var xlWorkBook = xlApp.Workbooks.Open(ruta, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

            //guarda el archivo abierto como formato Excel 2007
            xlWorkBook.SaveAs(ruta + "x", Microsoft.Office.Interop.Excel.XlFileFormat.xlOpenXMLWorkbook, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            // The workbook is closed and the Excel application quit after saving, so cargarArchivo
            // can open the new file.
            xlWorkBook.Close(Type.Missing, Type.Missing, Type.Missing);
            xlApp.Quit();

            // The new path is the old one with an "x" appended. For example, "datos.xls" becomes
            // "datos.xlsx", written next to the original.
            return ruta + "x";//retorna la ruta del excel
        }

        #endregion

        #region Eventos de botones

        
        /// <summary>
        /// Without pending work this closes the form. Otherwise it discards the pending work and
        /// leaves edit mode.
        /// </summary>
        private void tsbCerrar_Click(object sender, EventArgs e)
        {
            if (!modo)
            {
                Close();
            }
            else
            {
                tsbAceptar.Enabled = false;
                tsbCerrar.Text = "Cerrar";
                lblTotalPre.Text = "Total: ";
                modo = false;
                dgvPresupuesto.ReadOnly = true;

                if (tipoVent)
                {
                    // Add mode empties the loaded table and enables the Excel button again. In
                    // agrePre mode the stored lines are reloaded so they reappear.
                    presupDT.Clear();
                    tsbAgrExc.Enabled = true;
                    if (agrePre)
                    {
                        llenarDGV();
                    }
                }
                else
                {
                    // Consult mode reloads from the database, which discards unsaved edits and
                    // takes a new presupDTTemp snapshot.
                    llenarDGV();
                    tsbMod.Enabled = true;
                }

            }
        }

        /// <summary>
        /// The same Aceptar button inserts new lines in add mode and saves amount differences in
        /// consult mode.
        /// </summary>
        private void tsbAceptar_Click(object sender, EventArgs e)
        {
            if (tipoVent)
            {
                agregarPresupuesto();
            }
            else
            {
                modificarPresupuesto();
            }
        }

        /// <summary>
        /// Asks for a file and passes it to cargarArchivo only if it exists. Cancelling the dialog
        /// shows a notice.
        /// </summary>
        private void tsbAgrExc_Click(object sender, EventArgs e)
        { 
            string fileName = "";

            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.InitialDirectory = @"C:\";
            // FilterIndex 2 preselects the .xlsx filter. The first filter also accepts older .xls
            // files, which cargarArchivo converts.
            openFileDialog1.Filter = "Excel files|*.xl*|Excel Workbook|*.xlsx";
            openFileDialog1.FilterIndex = 2;
            openFileDialog1.RestoreDirectory = true;

            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                fileName = openFileDialog1.FileName;

                if (File.Exists(fileName))
                    cargarArchivo(fileName);
                else
                    MessageBox.Show("el archivo no existe", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("No se seleccionó ningún archivo", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Enters edit mode in consult mode, with only the twelve amount columns editable. Aceptar
        /// then saves through modificarPresupuesto and tsbCerrar cancels.
        /// </summary>
        private void tsbMod_Click(object sender, EventArgs e)
        {
            tsbMod.Enabled = false;
            tsbAceptar.Enabled = true;
            tsbCerrar.Text = "Cancelar";
            modo = true;
            dgvPresupuesto.ReadOnly = false;
            dgvPresupuesto.Columns[1].ReadOnly = true;
            dgvPresupuesto.Columns[2].ReadOnly = true;
            dgvPresupuesto.Columns[3].ReadOnly = false;
            dgvPresupuesto.Columns[4].ReadOnly = false;
            dgvPresupuesto.Columns[5].ReadOnly = false;
            dgvPresupuesto.Columns[6].ReadOnly = false;
            dgvPresupuesto.Columns[7].ReadOnly = false;
            dgvPresupuesto.Columns[8].ReadOnly = false;
            dgvPresupuesto.Columns[9].ReadOnly = false;
            dgvPresupuesto.Columns[10].ReadOnly = false;
            dgvPresupuesto.Columns[11].ReadOnly = false;
            dgvPresupuesto.Columns[12].ReadOnly = false;
            dgvPresupuesto.Columns[13].ReadOnly = false;
            dgvPresupuesto.Columns[14].ReadOnly = false;
            dgvPresupuesto.Columns[15].ReadOnly = true;
        }

        #endregion

        //Valida las celdas de los montos
        private void dgvPresupuesto_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Only runs checks while the grid is editable, so loading and formatting a read-only
            // grid never triggers them.
            if (!dgvPresupuesto.ReadOnly)
            {
                // The column is taken from CurrentCell, not from the event arguments. Columns 0 to
                // 2 are never checked.
                int colum = dgvPresupuesto.CurrentCell.ColumnIndex;

                e.Cancel = false;

                if (colum >= 3)
                {
                    // An empty amount cancels validation, which keeps the user in the cell until a
                    // value is entered.
                    if (e.FormattedValue.ToString() == "")
                    {
                        MessageBox.Show("La celda no esta llena. Se colocara 0.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        e.Cancel = true;
                    }
                    else
                    {
                        try
                        {
                            // The Currency style lets values shown with the "c2" format, such as
                            // "$1,250.00", parse back.
                            double x = double.Parse(e.FormattedValue.ToString(), System.Globalization.NumberStyles.Currency);

                            // Zero is rejected as well, so every edited amount must be a non-zero
                            // number.
                            if (x == 0)
                            {
                                MessageBox.Show("La celda esta en 0.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                e.Cancel = true;
                            }
                        }
                        catch
                        {
                            MessageBox.Show("El texto no es un numero, favor de verificar los campos de montos.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            e.Cancel = true;
                        }

                    }

                }
            }

        }

        //Al momento de entrar en una celda, calcula el presupuesto
        private void dgvPresupuesto_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Keeps the Total column and the total label current as the user moves between cells
            // during an edit.
            if (!dgvPresupuesto.ReadOnly)
            {
                calcularPresupuesto();
            }
        }

        private void dgvPresupuesto_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // In agrePre mode, a click on a column header reapplies the grey, read-only marking to
            // every row whose hidden id is not 0.
            if (agrePre)
            {
                foreach (DataGridViewRow item in dgvPresupuesto.Rows)
                {
                    if (!item.Cells[0].Value.ToString().Equals("0"))
                    {
                        item.DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
                        item.ReadOnly = true;
                    }
                }
            }
        }
    }
}
