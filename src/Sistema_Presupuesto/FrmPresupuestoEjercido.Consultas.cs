/*
 * Loads one budget-execution record, its line items and the product, unit and classification lists
 * from the company's accounting database into this form's controls and fields. Each SELECT_ method
 * repeats one pattern: it recreates the shared helper objects, connection and StringBuilder
 * fields, opens a connection for the current empresa, builds a T-SQL query and runs it through
 * either the shared helper or getSelectQueryParametros. It then binds the resulting DataTable to a
 * control or copies its first row, and closes the connection. Any exception inside a method is
 * caught there and shown in a message box instead of propagating.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    public partial class FrmPresupuestoEjercido : Form
    {
        /// <summary>
        /// Reads the header of the record identified by IDPresupuestoEjercido and copies the first
        /// returned row into the form's labels, combos, date picker and text boxes; when no row
        /// comes back the controls keep whatever they held before.
        /// </summary>
        private void SELECT_PresupuestoEjercido()
        {
            try
            {
                objFuncionesConexionSQL = new clsFuncionesConexionSQL();
                objFunciones = new clsFunciones();
                conexionSQL = new SqlConnection();

                dtPresupuestoEjercido = new DataTable();

                querySB = new StringBuilder();
                querySB.Clear();
                // An empty or whitespace-only empresa skips everything without a message; a null
                // empresa makes Trim throw, which the catch below reports.
                if (empresa.Trim().Length > 0)
                {
                    conexionSQL = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                    // If the helper could not return an open connection the method ends silently,
                    // leaving dtPresupuestoEjercido as the empty table created above.
                    if (conexionSQL != null && conexionSQL.State == ConnectionState.Open)
                    {
                        querySB.AppendLine("SELECT");
                        // The subquery picks the employee name from the mobile table only for rows
                        // where Empleado equals EmpleadoJefe and that boss is either the joined
                        // employee or '0'; if it matches more than one row SQL Server raises an
                        // error, which reaches the catch.
                        querySB.AppendLine("       (SELECT ePM.Nombre FROM PreCfgEmpleados AS eP WITH(NOLOCK) INNER JOIN PreCfgEmpleados_Movil AS ePM WITH(NOLOCK) ON ePM.EmpleadoU = eP.Empleado AND ePM.Empleado = ePM.EmpleadoJefe AND(ePM.EmpleadoJefe = eP.Empleado OR ePM.EmpleadoJefe = '0') WHERE ePM.Empleado = PE.Solicitante) AS 'Solicitante',");
                        querySB.AppendLine("       PE.Departamento,");
                        querySB.AppendLine("       PE.Fecha,");
                        querySB.AppendLine("       PE.Prioridad,");
                        querySB.AppendLine("       PE.DocumentoPDF,");
                        querySB.AppendLine("       PE.Clasificacion,");
                        querySB.AppendLine("       PE.Observaciones,");
                        querySB.AppendLine("     PP.Numero AS 'CodigoProyecto',");
                        querySB.AppendLine("     PP.Nombre AS 'NombreProyecto'");
                        querySB.AppendLine("	   FROM Sistema_Presupuesto.dbo.PresupuestosEjercidos AS PE WITH(NOLOCK)");
                        // LEFT JOIN keeps the record even without a matching project of Tipo 1;
                        // the project columns are then NULL and their ToString below yields an
                        // empty string.
                        querySB.AppendLine("     LEFT JOIN PreCatProyectos AS PP WITH(NOLOCK) ON PE.Proyecto = PP.Proyecto AND PP.Tipo = 1");
                        // The ID is appended as literal SQL text rather than passed as a
                        // parameter.
                        querySB.AppendLine("     WHERE PE.ID = " + IDPresupuestoEjercido + "");

                        dtPresupuestoEjercido = objFunciones.getSelectQueryBusquedaGrid(querySB.ToString(), conexionSQL);
                        if (dtPresupuestoEjercido != null && dtPresupuestoEjercido.Rows.Count > 0)
                        {
                            lblSolicitante.Text = dtPresupuestoEjercido.Rows[0]["Solicitante"].ToString();
                            cbDepartamento.SelectedValue = dtPresupuestoEjercido.Rows[0]["Departamento"].ToString();
                            // A NULL Fecha makes Convert.ToDateTime throw, so the catch shows the
                            // error and the fields after this one are not assigned.
                            dtpFecha.Value = Convert.ToDateTime(dtPresupuestoEjercido.Rows[0]["Fecha"]);
                            cbPrioridad.Text = dtPresupuestoEjercido.Rows[0]["Prioridad"].ToString();
                            txtDocumentoPDF.Text = dtPresupuestoEjercido.Rows[0]["DocumentoPDF"].ToString();
                            rtbObservacionesPE.Text = dtPresupuestoEjercido.Rows[0]["Observaciones"].ToString();
                            lblCodigoProyecto.Text = dtPresupuestoEjercido.Rows[0]["CodigoProyecto"].ToString();
                            lblNombreProyecto.Text = dtPresupuestoEjercido.Rows[0]["NombreProyecto"].ToString();
                        }
                        // Reached only on the path where the connection was opened and the query
                        // finished.
                        objFuncionesConexionSQL.doCerrarConexionSQL(conexionSQL);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Mensaje de Error: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Loads the line items of the current record and binds them to dgvMovimientos, numbering
        /// them and attaching the product type and unit key where the joins find them.
        /// </summary>
        private void SELECT_MovimientosPresupuestoEjercido()
        {
            try
            {
                objFuncionesConexionSQL = new clsFuncionesConexionSQL();
                objFunciones = new clsFunciones();
                conexionSQL = new SqlConnection();

                dtMovimientosPresupuestoEjercido = new DataTable();

                querySB = new StringBuilder();
                querySB.Clear();
                if (empresa.Trim().Length > 0)
                {
                    conexionSQL = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                    if (conexionSQL != null && conexionSQL.State == ConnectionState.Open)
                    {
                        querySB.AppendLine("SELECT");
                        // Numbers rows by IDMovimiento order: movements 40, 41 and 57 get Index 1,
                        // 2 and 3.
                        querySB.AppendLine("       ROW_NUMBER() OVER (ORDER BY M.IDMovimiento) AS [Index],");
                        querySB.AppendLine("       M.IDMovimiento,");
                        querySB.AppendLine("       M.IDPresupuestoEjercido AS IDPresupuestoE,");
                        querySB.AppendLine("       M.ArticuloID AS ID,");
                        querySB.AppendLine("       M.ArticuloClave AS Codigo,");
                        querySB.AppendLine("       M.ArticuloNombre AS Nombre,");
                        querySB.AppendLine("       P.Tipo AS IDTipo,");
                        // These constant columns, like those on the two lines below, give the
                        // returned DataTable the columns with fixed empty or zero values; the
                        // query itself never fills them.
                        querySB.AppendLine("       '' AS Tipo,");
                        querySB.AppendLine("	   M.ImporteTotal AS Importe,");
                        querySB.AppendLine("	   PUMP.UnidadU AS IDUnidad,");
                        querySB.AppendLine("	   M.Unidad,");
                        querySB.AppendLine("	   M.PrecioUnitario AS PrecioUnidad,");
                        querySB.AppendLine("	   M.SubTotal AS PrecioTotal,");
                        querySB.AppendLine("	   0 AS ExistenciaAlmacen, '' AS CadenaVerExitAlm,");
                        querySB.AppendLine("	   M.Observaciones, 0 AS IDMovCom, '' AS ClasificacionPS, '' AS IDClasificacionProducto");
                        querySB.AppendLine("	   FROM Presupuesto_Ejercido_Movimientos AS M WITH(NOLOCK)");
                        // Products whose Status equals the clasificacion value are not joined, but
                        // the movement still appears with IDTipo NULL because of the LEFT JOIN.
                        querySB.AppendLine("       LEFT JOIN Productos AS P WITH(NOLOCK) ON M.ArticuloClave = P.Producto AND P.Status <> @clasificacion");
                        // The unit is matched by its name text, so if two catalog units share a
                        // name the movement row is returned once per match.
                        querySB.AppendLine("       LEFT JOIN Presupuestos_Catalogo_PreCatUnidadesMedidaPrecio AS PUMP WITH(NOLOCK) ON M.Unidad = PUMP.Nombre");
                        querySB.AppendLine("       WHERE M.IDPresupuestoEjercido = " + IDPresupuestoEjercido + "");

                        // A null clasificacion is replaced by an empty string so the parameter
                        // always carries a value.
                        dtMovimientosPresupuestoEjercido = getSelectQueryParametros(querySB.ToString(), conexionSQL,
                            new SqlParameter("@clasificacion", clasificacion ?? ""));

                        // With no movements the grid is not rebound and keeps its previous data
                        // source.
                        if (dtMovimientosPresupuestoEjercido != null && dtMovimientosPresupuestoEjercido.Rows.Count > 0)
                        {
                            dgvMovimientos.DataSource = dtMovimientosPresupuestoEjercido;
                        }
                        objFuncionesConexionSQL.doCerrarConexionSQL(conexionSQL);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Mensaje de Error: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Fills cbNombreMovimiento with products of the type chosen in cbTipo that are not yet
        /// concepts of the current project, and for qualifying projects also adds back that
        /// project's own concepts.
        /// </summary>
        private void SELECT_Producto_Paquete_Servicio()
        {
            try
            {
                objFuncionesConexionSQL = new clsFuncionesConexionSQL();
                objFunciones = new clsFunciones();
                conexionSQL = new SqlConnection();

                dtProductos_Paquetes_Servicios = new DataTable();

                querySB = new StringBuilder();
                querySB.Clear();
                if (empresa.Trim().Length > 0)
                {
                    conexionSQL = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                    if (conexionSQL != null && conexionSQL.State == ConnectionState.Open)
                    {
                        querySB.AppendLine("");
                        querySB.AppendLine("SELECT");
                        querySB.AppendLine("       P.Producto,");
                        // Display text joins code and name with a bar, so code X1 with name Item
                        // becomes X1|Item; a NULL name leaves just the code.
                        querySB.AppendLine("   (CASE WHEN P.Nombre IS NOT NULL THEN P.Producto + '|' + P.Nombre ELSE P.Producto END) AS 'Nombre'");
                        querySB.AppendLine("	   FROM Productos AS P WITH(NOLOCK)");
                        // A product matches when its Tipo equals the combo's value or when the
                        // combo's text starts with its Tipo; Tipo Ser and text Servicio match
                        // through the LIKE branch.
                        querySB.AppendLine("       WHERE (P.Tipo = @tipo OR @nombreTipo LIKE P.Tipo + '%')");
                        querySB.AppendLine("       AND P.Status <> @clasificacion");
                        // Excludes every product already listed as a concept of IDProyecto, which
                        // is written into the SQL as a quoted literal.
                        querySB.AppendLine("       AND P.Producto NOT IN (SELECT producto FROM PreProyectosConceptos WHERE proyecto = '" + IDProyecto + "')");

                        // Only when all four conditions hold are the project's own concepts of the
                        // selected type appended; UNION also drops any duplicate Producto and
                        // Nombre pairs across both halves.
                        if (tipoProyecto == 1 && activarManejoPresupuestoProyecto == 1 && IDProyecto > 0 && proyectoTieneMovimientos > 0)
                        {
                            //Se agrega la lógica para que se puedan buscar los productos que estén asignados al Proyecto que se esté buscando
                            querySB.AppendLine("       UNION");
                            querySB.AppendLine("       SELECT");
                            querySB.AppendLine("       PC.producto AS 'Producto',");
                            // Because the inner join requires PC.producto to equal P.producto, the
                            // ELSE branch returns the same code as the first branch would.
                            querySB.AppendLine("	   (CASE WHEN P.Nombre IS NOT NULL THEN PC.producto + '|' + P.Nombre ELSE P.Producto END) AS 'Nombre'");
                            querySB.AppendLine("       FROM PreProyectosConceptos AS PC WITH(NOLOCK)");
                            querySB.AppendLine("       INNER JOIN Productos AS P WITH(NOLOCK) ON PC.producto = P.producto AND P.Tipo = @tipo");
                            querySB.AppendLine("       WHERE PC.proyecto = " + IDProyecto + "");
                        }
                        querySB.AppendLine("ORDER BY");
                        querySB.AppendLine("	   P.producto ASC");

                        // Convert.ToString on a null SelectedValue returns an empty string, so
                        // @tipo is never null.
                        dtProductos_Paquetes_Servicios = getSelectQueryParametros(querySB.ToString(), conexionSQL,
                            new SqlParameter("@tipo", Convert.ToString(cbTipo.SelectedValue)),
                            new SqlParameter("@nombreTipo", cbTipo.Text),
                            new SqlParameter("@clasificacion", clasificacion ?? ""));

                        // No null check is needed because getSelectQueryParametros always returns
                        // a table, possibly with zero rows.
                        if (dtProductos_Paquetes_Servicios.Rows.Count > 0)
                        {
                            cbNombreMovimiento.DataSource = dtProductos_Paquetes_Servicios;
                            cbNombreMovimiento.ValueMember = "Producto";
                            cbNombreMovimiento.DisplayMember = "Nombre";

                            // Binding a data source selects the first item by default; resetting
                            // to -1 leaves no product chosen until the user picks one.
                            cbNombreMovimiento.SelectedIndex = -1;
                        }
                        objFuncionesConexionSQL.doCerrarConexionSQL(conexionSQL);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Mensaje de Error: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Totals the current project's concepts per product type and, when the project has any,
        /// calls SELECT_Tipo; otherwise it warns that the project budget needs movements. The
        /// totals stay in dtMovimientos_Presupuestos_Proyectos.
        /// </summary>
        private void SELECT_Movimientos_Presupuestos_Proyectos()
        {
            try
            {
                objFuncionesConexionSQL = new clsFuncionesConexionSQL();
                objFunciones = new clsFunciones();
                conexionSQL = new SqlConnection();

                dtMovimientos_Presupuestos_Proyectos = new DataTable();

                querySB = new StringBuilder();
                querySB.Clear();
                if (empresa.Trim().Length > 0)
                {
                    conexionSQL = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                    if (conexionSQL != null && conexionSQL.State == ConnectionState.Open)
                    {
                        querySB.AppendLine("SELECT");
                        querySB.AppendLine("       PC.proyecto,");
                        querySB.AppendLine("       SUM(PC.cantidad) AS Cantidad,");
                        // Each concept contributes cost times quantity: concepts of 10×3 and 5×4
                        // of one type give Importe 50 and Cantidad 7.
                        querySB.AppendLine("       SUM(PC.costo*PC.cantidad) AS Importe,");
                        querySB.AppendLine("       P.tipo AS 'Tipo'");
                        querySB.AppendLine("       FROM PreProyectosConceptos AS PC WITH(NOLOCK)");
                        querySB.AppendLine("       INNER JOIN Productos AS P WITH(NOLOCK) ON PC.producto = P.producto");
                        querySB.AppendLine("       WHERE PC.proyecto = " + IDProyecto + "");
                        querySB.AppendLine("       GROUP BY PC.proyecto,");
                        querySB.AppendLine("       P.tipo");

                        dtMovimientos_Presupuestos_Proyectos = objFunciones.getSelectQueryBusquedaGrid(querySB.ToString(), conexionSQL);

                        if (dtMovimientos_Presupuestos_Proyectos != null && dtMovimientos_Presupuestos_Proyectos.Rows.Count > 0)
                        {
                            // SELECT_Tipo runs while this method's connection is still open and
                            // before it is closed below.
                            SELECT_Tipo();                            
                        }
                        else
                        {
                            MessageBox.Show("Es necesario poder cargar movimientos en el Presupuesto del Proyecto.", "Movimientos del Presupuesto del Proyecto", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        objFuncionesConexionSQL.doCerrarConexionSQL(conexionSQL);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Mensaje de Error: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Loads the units of measure for the product selected in cbNombreMovimiento into cbUMP,
        /// combining units keyed directly to the product with units linked to it through the
        /// product-unit table.
        /// </summary>
        private void SELECT_UMP()
        {
            try
            {
                objFuncionesConexionSQL = new clsFuncionesConexionSQL();
                objFunciones = new clsFunciones();
                conexionSQL = new SqlConnection();

                dtUMP = new DataTable();

                querySB = new StringBuilder();
                querySB.Clear();
                if (empresa.Trim().Length > 0)
                {
                    conexionSQL = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                    if (conexionSQL != null && conexionSQL.State == ConnectionState.Open)
                    {
                        querySB.AppendLine("");
                        querySB.AppendLine("SELECT");
                        querySB.AppendLine("       PUMP.UnidadU,");
                        querySB.AppendLine("       PUMP.Nombre");
                        querySB.AppendLine("	   FROM Presupuestos_Catalogo_PreCatUnidadesMedidaPrecio AS PUMP WITH(NOLOCK)");
                        querySB.AppendLine("       WHERE PUMP.ClaveClasificacion = @producto");
                        // UNION ALL keeps duplicates, so a unit reachable by both routes is listed
                        // twice.
                        querySB.AppendLine("       UNION ALL");
                        querySB.AppendLine("       SELECT");
                        querySB.AppendLine("       PUMP.UnidadU,");
                        querySB.AppendLine("       PUMP.Nombre");
                        querySB.AppendLine("	   FROM Presupuestos_Catalogo_PreCatUnidadesMedidaPrecio AS PUMP WITH(NOLOCK)");
                        querySB.AppendLine("       INNER JOIN Presupuestos_Catalogo_PreCatProductosServiciosUnidades AS PSU WITH(NOLOCK) ON PUMP.unidadu = PSU.unidadu");

                        querySB.AppendLine("       WHERE PSU.producto = @producto");

                        dtUMP = getSelectQueryParametros(querySB.ToString(), conexionSQL,
                            new SqlParameter("@producto", Convert.ToString(cbNombreMovimiento.SelectedValue)));

                        // When the product has no units cbUMP is not rebound and keeps the
                        // previous product's list.
                        if (dtUMP != null && dtUMP.Rows.Count > 0)
                        {
                            cbUMP.DataSource = dtUMP;
                            cbUMP.ValueMember = "UnidadU";
                            cbUMP.DisplayMember = "Nombre";
                        }
                        objFuncionesConexionSQL.doCerrarConexionSQL(conexionSQL);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Mensaje de Error: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Looks up the name and category code of the given product and stores them in
        /// clasificacionProducto and IDClasificacionProducto.
        /// </summary>
        private void SELECT_ClasificacionProducto(string IDProducto)
        {
            try
            {
                // Both fields are cleared first, so a missing match, an empty empresa or a failed
                // query leaves them empty instead of holding the previous product's values.
                IDClasificacionProducto = "";
                clasificacionProducto = "";
                objFuncionesConexionSQL = new clsFuncionesConexionSQL();
                objFunciones = new clsFunciones();
                conexionSQL = new SqlConnection();
                DataTable dt = new DataTable();

                querySB = new StringBuilder();
                querySB.Clear();
                if (empresa.Trim().Length > 0)
                {
                    conexionSQL = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                    if (conexionSQL != null && conexionSQL.State == ConnectionState.Open)
                    {
                        querySB.AppendLine("");
                        querySB.AppendLine("SELECT");
                        querySB.AppendLine("       P.Nombre,");
                        querySB.AppendLine("	   PC.Categoria");
                        querySB.AppendLine("	   FROM Productos AS P WITH(NOLOCK)");
                        // A product qualifies only if its own code also appears as a category
                        // code, and that category is not the clasificacion value.
                        querySB.AppendLine("       INNER JOIN PreCfgCategoriasMayor AS PC WITH(NOLOCK) ON P.Producto = PC.Categoria AND PC.Categoria <> @clasificacion");
                        // Only products at the highest Nivel among products whose Status differs
                        // from clasificacion are considered.
                        querySB.AppendLine("       WHERE P.Nivel = (SELECT MAX(PP.Nivel) FROM Productos AS PP WITH(NOLOCK) WHERE PP.Status <> @clasificacion)");
                        querySB.AppendLine("       AND P.Producto = @producto");

                        dt = getSelectQueryParametros(querySB.ToString(), conexionSQL,
                            new SqlParameter("@clasificacion", clasificacion ?? ""),
                            new SqlParameter("@producto", IDProducto ?? ""));

                        if (dt != null && dt.Rows.Count > 0)
                        {
                            // Values are read by position: column 0 is P.Nombre and column 1 is
                            // PC.Categoria, so reordering the SELECT list would swap these fields.
                            clasificacionProducto = dt.Rows[0][0].ToString();
                            IDClasificacionProducto = dt.Rows[0][1].ToString();
                        }
                        objFuncionesConexionSQL.doCerrarConexionSQL(conexionSQL);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Mensaje de Error: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Runs a parameterized query on the supplied connection and returns the rows as a new
        /// DataTable; exceptions are not caught here and surface in the calling method's catch.
        /// </summary>
        private DataTable getSelectQueryParametros(string query, SqlConnection conexion, params SqlParameter[] parametros)
        {
            DataTable dt = new DataTable();
            using (SqlCommand comando = new SqlCommand(query, conexion))
            {
                // A SqlParameter can belong to only one command's collection, which is why each
                // caller builds new parameter objects for every call.
                comando.Parameters.AddRange(parametros);
                using (SqlDataAdapter adaptador = new SqlDataAdapter(comando))
                {
                    // Fill creates the table's columns from the result schema; a query that
                    // returns no rows still yields a table with zero rows rather than null.
                    adaptador.Fill(dt);
                }
            }
            return dt;
        }
    }
}
