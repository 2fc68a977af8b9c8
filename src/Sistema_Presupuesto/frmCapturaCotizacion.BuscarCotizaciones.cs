/*
 * Searches the active quotations visible to the current user and loads them into the
 * dgvCotizaciones grid; two small helpers look up a supplier or department id by exact name.
 * buscarCotizaciones builds a joined table list, a column list and a chain of " AND ..." clauses
 * from the licence date, the user's department scope and each ticked search checkbox. It hands
 * these to objFunciones.getSelectQueryBusquedaGrid and rebuilds the grid's 20 columns from the
 * returned DataTable. It closes the company connection after loading, and runs filtrarCotizaciones
 * only when rows were loaded and chkCOrdenCompra is ticked.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Sistema_Presupuesto
{
    public partial class frmCapturaCotizacion : Form
    {
        /// <summary>
        /// Each call rebuilds the whole filter and grid from the current control values, so it can
        /// be rerun after any filter change.
        /// </summary>
        public void buscarCotizaciones()
        {
            DataTable tableCotizaciones;
            string tabla;
            string columna;
            string condicion;
            SqlConnection conexionEmpresa;
            ClsMetodos serial = new ClsMetodos();

            // validarFecha is a form field, so it is cleared here first; otherwise a licence limit
            // from an earlier call would stay in the filter after the licence date is removed.
            validarFecha = "";

            // When a licence expiry date is stored, only quotations dated on or before it are
            // listed; an empty or whitespace-only value adds no date limit.
            if (serial.SELECTFechaVenceLicencia().Trim().Length > 0)
            {
                fechaVenceLicencia = formatoFechaPC(serial.SELECTFechaVenceLicencia().Trim());
                validarFecha = " AND C.FechaCotizacion <= '" + fechaVenceLicencia.ToString(formato) + "'";
            }

            conexionEmpresa = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            // LEFT OUTER JOINs keep quotations that have no matching supplier, department or
            // budget row; the ISNULL defaults in the column list cover the missing department,
            // budget priority and order fields.
            tabla = " CotizacionesCaptura C LEFT OUTER JOIN ProveedoresDatosGenerales P ON P.idProveedor=C.idProveedor " +
                         "LEFT OUTER JOIN Departamentos D ON  D.idDepartamento=C.idDepartamento " +
                         "LEFT OUTER JOIN PresupuestosCaptura E ON E.idPresupuesto=C.idPresupuesto ";
            // The query returns 18 columns in this order, and the loop below reads them by
            // position (0 to 17), so adding or moving a column here shifts every row[n] index.
            // Position 16 is the formFecPC string itself, not a table column.
            columna = "C.idCotizacion,C.numCotizacion,C.cotizacion,C.FechaCotizacion,C.idProveedor,P.Nombre" +
                        ",C.idDepartamento,ISNULL(D.departamento,'') as departamento,C.idPresupuesto,ISNULL(C.idOrdenCompra,0) as idOrdenCompra,C.Total " +
                        ",C.Autorizado,C.cestatus,ISNULL(E.idPrioridad,1) as idPrioridad,ISNULL(C.noCOrdenCompra,'') as noCOrdenCompra,ISNULL(C.idSolicitante,0) as idSolicitante,'" + formFecPC + "'" +
                        ",ISNULL(D.D3,'') as claveD3";

            condicion = validarFecha;

            // With deptoGlobal and consultarTodos both set, the list covers departments with no
            // head (idUsuarioJefe=0) or where this user is head or deputy director. With
            // deptoGlobal set and consultarTodos clear, no department limit is added. Without
            // deptoGlobal, the list is limited to the user's own department.
            if (deptoGlobal)
            {
                if (consultarTodos)
                {
                    condicion = condicion + " AND (D.idUsuarioJefe=0 ";
                    condicion = condicion + "or D.idUsuarioJefe=" + this.idUsuario.ToString() + " ";
                    condicion = condicion + "or D.idUsuarioSubdirector=" + this.idUsuario.ToString() + ") ";
                }
            }
            else
            {
                condicion = condicion + " AND C.idDepartamento=" + this.iddepartamentoUsr;
            }

            if (chkCotizacion.Checked == true)
            {
                // An empty box adds no number filter. Text that does not parse leaves
                // numCotizacion at 0, so the clause becomes numCotizacion = 0.
                if (txtCotizacionB.Text != "")
                {
                    long numCotizacion;
                    long.TryParse(txtCotizacionB.Text.Trim(), out numCotizacion);
                    condicion = condicion + " AND C.numCotizacion = " + numCotizacion.ToString();
                }
            }

            if (chkFecha.Checked == true)
            {
                // The date must match exactly in the text form given by formato, the same format
                // used for the licence limit.
                condicion = condicion + " AND C.FechaCotizacion = '" + dtpFechaB.Value.ToString(formato) + "'";
            }

            if (chkProveedor.Checked == true)
            {
                if (cmbProveedores.SelectedIndex != -1)
                {
                    // SelectedIndex -1 means nothing is chosen, and then no supplier clause is
                    // added even with the box ticked; the department and requester filters below
                    // work the same way.
                    condicion = condicion + " AND C.idProveedor =" + cmbProveedores.SelectedValue.ToString();
                }
            }

            if (chkDepartamento.Checked == true)
            {
                if (cmbDepartamentos.SelectedIndex != -1)
                {
                    condicion = condicion + " AND C.idDepartamento=" + cmbDepartamentos.SelectedValue.ToString();
                }
            }

            if (chkPrioridad.Checked == true)
            {
                if (cmbPrioridad.SelectedIndex != -1)
                {
                    // Priority is matched against the combo's displayed text, not its
                    // SelectedValue, and single quotes in it are doubled before quoting.
                    condicion = condicion + " AND E.idPrioridad = '" + cmbPrioridad.Text.Replace("'", "''") + "'";
                }
            }

            if (chkSolicitante.Checked == true)
            {
                if (cmbSolicitante.SelectedIndex != -1)
                {
                    condicion = condicion + " AND C.idSolicitante = " + cmbSolicitante.SelectedValue.ToString();
                }
            }      

            // Only rows whose cBloqueado is 0 or 1 pass; a NULL or any other value is excluded.
            condicion = condicion + " AND (C.cBloqueado = 0 OR C.cBloqueado=1) ";

            condicion = condicion + " AND C.activo=1 ";

            tableCotizaciones = objFunciones.getSelectQueryBusquedaGrid(tabla, columna, condicion, conexionEmpresa);

            this.dgvCotizaciones.Enabled = true;
            this.dgvCotizaciones.RowHeadersVisible = false;
            this.dgvCotizaciones.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // The rows are cleared before the result is checked, so a search with no results
            // leaves an empty grid that keeps the previous search's columns.
            this.dgvCotizaciones.Rows.Clear();
            if (tableCotizaciones == null || tableCotizaciones.Rows.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("No se encontraron cotizaciones con éstas características.", "Sistema Presupuesto", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            else
            {
                this.dgvCotizaciones.Rows.Clear();
                this.dgvCotizaciones.Columns.Clear();
                // Setting ColumnCount after Columns.Clear creates 20 plain text columns, which are
                // named and styled by index below.
                this.dgvCotizaciones.ColumnCount = 20;

                dgvCotizaciones.Columns[0].Name = "idCotizacion";
                dgvCotizaciones.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvCotizaciones.Columns[0].Visible = false;

                dgvCotizaciones.Columns[1].Name = "N°";
                dgvCotizaciones.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                dgvCotizaciones.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                dgvCotizaciones.Columns[2].Name = "Cotización";
                dgvCotizaciones.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                dgvCotizaciones.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                dgvCotizaciones.Columns[3].Name = "Fecha";
                dgvCotizaciones.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // formFecPC is both the display format for the date column and the literal string
                // returned in query column 16.
                dgvCotizaciones.Columns[3].DefaultCellStyle.Format = formFecPC;

                dgvCotizaciones.Columns[4].Name = "Proveedor";
                dgvCotizaciones.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvCotizaciones.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;

                dgvCotizaciones.Columns[5].Name = "Nombre Proveedor";
                dgvCotizaciones.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvCotizaciones.Columns[5].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                dgvCotizaciones.Columns[5].Width = 230;

                dgvCotizaciones.Columns[6].Name = "Depto";
                dgvCotizaciones.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvCotizaciones.Columns[6].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;

                dgvCotizaciones.Columns[7].Name = "Departamento";
                dgvCotizaciones.Columns[7].Visible = false;

                dgvCotizaciones.Columns[8].Name = "idPresupuesto";
                dgvCotizaciones.Columns[8].Visible = false;
                dgvCotizaciones.Columns[9].Name = "idODC";
                dgvCotizaciones.Columns[9].Visible = false;

                dgvCotizaciones.Columns[10].Name = "Total";
                // Typing the column as double makes the "C" format show the value as currency in
                // the current culture.
                dgvCotizaciones.Columns[10].ValueType = typeof(double);
                dgvCotizaciones.Columns[10].DefaultCellStyle.Format = "C";
                dgvCotizaciones.Columns[10].Visible = true;

                dgvCotizaciones.Columns[11].Name = "Autorizado";
                dgvCotizaciones.Columns[11].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvCotizaciones.Columns[11].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                dgvCotizaciones.Columns[11].Visible = true;

                dgvCotizaciones.Columns[12].Name = "Estatus";
                dgvCotizaciones.Columns[12].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvCotizaciones.Columns[12].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                dgvCotizaciones.Columns[12].Visible = true;
                
                dgvCotizaciones.Columns[13].Name = "idPrioridad";
                dgvCotizaciones.Columns[13].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvCotizaciones.Columns[13].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                dgvCotizaciones.Columns[13].Visible = false;

                dgvCotizaciones.Columns[14].Name = "Obs. Cot.";
                dgvCotizaciones.Columns[14].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvCotizaciones.Columns[14].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                dgvCotizaciones.Columns[14].Visible = false;

                dgvCotizaciones.Columns[15].Name = "N° OC";
                dgvCotizaciones.Columns[15].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvCotizaciones.Columns[15].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                dgvCotizaciones.Columns[15].Visible = false;

                dgvCotizaciones.Columns[16].Name = "Solicitante";
                dgvCotizaciones.Columns[16].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvCotizaciones.Columns[16].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                dgvCotizaciones.Columns[16].Visible = true;

                dgvCotizaciones.Columns[17].Name = "nSolicitante";
                dgvCotizaciones.Columns[17].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvCotizaciones.Columns[17].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                dgvCotizaciones.Columns[17].Visible = true;

                dgvCotizaciones.Columns[18].Name = "Cestatus";
                dgvCotizaciones.Columns[18].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvCotizaciones.Columns[18].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                dgvCotizaciones.Columns[18].Visible = false;

                dgvCotizaciones.Columns[19].Name = "claveD3";
                dgvCotizaciones.Columns[19].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvCotizaciones.Columns[19].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                dgvCotizaciones.Columns[19].Visible = false;

                // cestatus is declared outside the loop, so a row whose C.Autorizado value is
                // neither "P" nor "A" keeps the word set by the previous row, or an empty string
                // for the first row.
                string cestatus = "";
                string TipoCot = "Normal";

                foreach (DataRow row in tableCotizaciones.Rows)
                {
                    // Column 11 of the query is C.Autorizado; its one-letter code is turned into
                    // the status word shown in grid column 12.
                    if (row[11].ToString().Equals("P"))
                    {
                        cestatus = "Procesando";
                    }
                    else if (row[11].ToString().Equals("A"))
                    {
                        cestatus = "Autorizado";
                    }

                    // int.Parse, Convert.ToDateTime and double.Parse throw if the id, number, date
                    // or total text cannot be parsed. Grid column 11 receives the fixed TipoCot
                    // text and column 12 the derived status. Query columns 12 to 17 then fill grid
                    // columns 13 to 18, and query column 17 is written again to fill the twentieth
                    // cell.
                    dgvCotizaciones.Rows.Add(int.Parse(row[0].ToString()), int.Parse(row[1].ToString()),  //no.cotizacion
                        row[2].ToString(), //cotizacion
                        Convert.ToDateTime(row[3].ToString()),
                        row[4].ToString(),//codigo proveedor
                        row[5].ToString(), //proveedor
                        row[6].ToString(), //codigo depto
                        row[7].ToString(), //departamento
                        row[8].ToString(), //idpresupuesto
                        row[9].ToString(), //idodc
                        double.Parse(row[10].ToString().Trim()),
                        TipoCot,
                        cestatus,
                        row[12].ToString(),
                        row[13].ToString(),
                        row[14].ToString(),
                        row[15].ToString(),
                        row[16].ToString(),
                        row[17].ToString(),
                        row[17].ToString()
                        );
                }
            }

            // The connection opened for this search is closed only here, after the grid has been
            // filled.
            objFuncionesConexionSQL.doCerrarConexionSQL(conexionEmpresa);

            // filtrarCotizaciones works on the filled grid, so it is skipped when the search
            // returned nothing.
            if(dgvCotizaciones.Rows.Count > 0)
            {
                if(chkCOrdenCompra.Checked == true)
                {
                    filtrarCotizaciones(dgvCotizaciones);
                }
            }
        }

        /// <summary>
        /// Returns whatever getSelectQueryString yields for idProveedor where Nombre equals the
        /// given name exactly. A null name is searched as an empty string, and single quotes are
        /// doubled before the name is quoted.
        /// </summary>
        public string getCodigoProveedor(string nombreProveedor, SqlConnection conexion)
        {
            String tablaCodigoProveedor = objFunciones.getSelectQueryString("ProveedoresDatosGenerales", "idProveedor", "Nombre = '" + (nombreProveedor ?? "").Replace("'", "''") + "'", conexion);
            return tablaCodigoProveedor;
        }

        /// <summary>
        /// Works like getCodigoProveedor, but looks up idDepartamento in Departamentos by the exact
        /// departamento text, with the same null and quote handling.
        /// </summary>
        public string getCodigoDepartamento(string nombreDepartamento, SqlConnection conexion)
        {
            String tablaCodigoDepartamento = objFunciones.getSelectQueryString("Departamentos", "idDepartamento", "departamento = '" + (nombreDepartamento ?? "").Replace("'", "''") + "'", conexion);
            return tablaCodigoDepartamento;
        }
    }
}
