/*
 * Manages the purchase-order grids on the main menu form. Double-clicking an authorized order
 * opens the order form in quotation-capture mode when the user's permission record says
 * COTIZACION, then refreshes the quotation and order grids according to what the dialog reports.
 * Both grids color their rows through Color_Prioridad, each using its own priority column.
 * SELECT_OrdenesCompraPorAutorizar reads system parameters and license state, builds one SQL query
 * and loads either the orders this user must authorize or all pending orders into
 * dgvOrdenesCompraPorAutorizar. All database work goes through the shared conexion field, which is
 * closed after each use.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;
using System.Text;
using Microsoft.Reporting.WinForms;
using System.Drawing.Printing;
using Microsoft.CSharp;
using Microsoft.Win32;
using CrystalDecisions.Shared;
using System.IO.Compression;
using System.Runtime.CompilerServices;

namespace Sistema_Presupuesto
{
    public partial class frmMenuPrincipal : Form
    {
        /// <summary>
        /// Opens the connection only for the permission lookup and closes it before any dialog
        /// appears, so no connection stays open while the user works in the modal form. The
        /// returned string is split on '|' and only its fourth field decides whether the quotation
        /// editor opens.
        /// </summary>
        private void dgvOrdenesAutorizadas_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the column header row, so double-clicking a header opens nothing.
            if (e.RowIndex > -1)
            {
                if (dgvOrdenesAutorizadas.Rows.Count > 0)
                {
                    conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                    string dataUsuario = objFunciones.getSelectQueryString("To_Verificar_Permiso", "Numero_Solicitante", "Usuario = " + this.idUsuario.ToString(), conexion);
                    objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
                    string[] data = dataUsuario.Split('|');
                    if (data[3] == "COTIZACION")
                    {
                        if (this.dgvOrdenesAutorizadas.RowCount > 0)
                        {
                            int index = this.dgvOrdenesAutorizadas.CurrentCell.RowIndex;

                            string estatus                    = this.dgvOrdenesAutorizadas.Rows[index].Cells["Estatus"].Value.ToString();
                            // Orden_Compra_Exenta must hold integer text, because Convert.ToInt32
                            // turns it into the first constructor argument of frmOrdenCompra and
                            // throws otherwise.
                            string Orden_Compra_Exenta        = this.dgvOrdenesAutorizadas.Rows[index].Cells["Orden_Compra_Exenta"].Value.ToString();
                            string Numero_Orden_Compra_Exenta = this.dgvOrdenesAutorizadas.Rows[index].Cells["No_OC"].Value.ToString();
                            string Tipo_OC                    = this.dgvOrdenesAutorizadas.Rows[index].Cells["Tipo_OC"].Value.ToString();

                            frmOrdenCompra frmOrdenCompra = new frmOrdenCompra(Convert.ToInt32(Orden_Compra_Exenta), empresa, formatoFecha, periodoPresupuesto, idUsuario, true); //Se mando a llamar el nuevo formulario para la edicion de las cotizaciones
                            // The start mode must be set before ShowDialog so that the form opens
                            // directly in quotation capture.
                            frmOrdenCompra.modoInicio = "INICIO-CAPTURA-COTIZACION";
                            frmOrdenCompra.ShowDialog();
                            frmOrdenCompra.Dispose();
                            if (frmOrdenCompra.cotizacionOrdenCompra == true) //Si el formulario retorno valor true (Significas que se realizo una orden de compra de una cotizacion) entonces que limpie filtros para que refleje cambios el dgvCotizacionesCapturadas
                            {
                                rbSinOrdenCompraCC.Checked = true;
                                SELECT_CotizacionesCapturadas(this.empresa, idUsuario);
                            }
                            // This check is independent of the one above, so a single dialog
                            // session can refresh both the quotation grid and the orders through
                            // actualizarOC(true, true).
                            if (frmOrdenCompra.opcionCot > 0)
                            {
                                actualizarOC(true, true);  
                            }
                        }
                    }
                }
            }
        }

        private void tsmPresupuestoPM_Click(object sender, EventArgs e)
        {
        }

        private void dgvOrdenesAutorizadas_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Runs for every formatting event of the grid and passes "Prioridad" as the column
            // whose value selects the row color.
            this.Color_Prioridad("Prioridad", this.dgvOrdenesAutorizadas, e);
        }

        private void chkPedCot_Click(object sender, EventArgs e)
        {
            // The two branches pass opposite values, so the argument to bloquearFiltroProy is
            // always the inverse of the third argument to SELECT_OrdenesCompraAutorizadas. The
            // fourth argument is true in both cases.
            if (chkPedCot.Checked)
            {
                this.bloquearFiltroProy(false);
                SELECT_OrdenesCompraAutorizadas(this.empresa, idUsuario, true, true);
            }
            else
            {
                this.bloquearFiltroProy(true);
                SELECT_OrdenesCompraAutorizadas(this.empresa, idUsuario, false, true);
            }
        }

        private void tsmiRoles_Click(object sender, EventArgs e)
        {
            frmRol formRol = new frmRol();
            // The company is assigned before ShowDialog so that the roles form has it when it
            // loads.
            formRol.empresa = empresa;
            formRol.ShowDialog();
        }

        private void dgvOrdenesCompraPorAutorizar_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Uses PrioridadOCPA, the column that the query below fills with RED, YELLOW or BLACK
            // from the priority code.
            this.Color_Prioridad("PrioridadOCPA", this.dgvOrdenesCompraPorAutorizar, e);
        }

        /// <summary>
        /// Runs in this order: reset the counter and license message, open the connection, check
        /// the license date, read Sis_Parametros, build and run the order query, bind the grid and
        /// count rows. Any exception becomes a message box, and the finally block closes the
        /// connection on every path.
        /// </summary>
        private void SELECT_OrdenesCompraPorAutorizar(string empresa, int IDUsuarioOrdenesCompraPorAutorizar)
        {
            lblCantidadOCPA.Text = "";
            bool activarRangoDias = false;
            bool activarMonto = false;
            string maximoDias = "";
            // validarFecha is a shared field reset on each call. Later, a non-empty value forces
            // an empty result set.
            validarFecha = "";
            DataTable datosDT_Parametros  = new DataTable();
            DataTable datosDT             = new DataTable();
            DataTable resultadoBusqueda   = new DataTable();
            ClsMetodos clsMetodos         = new ClsMetodos();

            StringBuilder consultaSQL   = new StringBuilder();
            try
            {
                if (empresa.Trim().Length > 0)
                {
                    conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                    if (conexion.State == ConnectionState.Open)
                    {
                        // A non-empty expiry string is parsed with formatoFechaPC into
                        // fechaVenceLicencia, and the user message is built with formatoFecha.
                        if (clsMetodos.SELECTFechaVenceLicencia().Trim().Length > 0)
                        {
                            fechaVenceLicencia = formatoFechaPC(clsMetodos.SELECTFechaVenceLicencia().Trim());
                            validarFecha = " Tu licencia venció el día: "+fechaVenceLicencia.ToString(formatoFecha)+", por favor ponerse en contacto con Sistemas Lormetor.";
                        }
                        

                        consultaSQL.Clear();
                        consultaSQL.AppendLine(" SELECT ");
                        consultaSQL.AppendLine(" ACTIVAR_RANGO_DIAS, ");
                        consultaSQL.AppendLine(" ACTIVAR_MONTO, ");
                        consultaSQL.AppendLine(" MAXIMO_DIAS_ORDENES_COMPRA ");
                        consultaSQL.AppendLine(" FROM Sis_Parametros ");
                        
                        // Only the first row is used: column 0 enables the day range, column 1
                        // enables the amount flag and column 2 is the day limit. The flags are
                        // stored as integers, so 0 means false and any other value means true.
                        datosDT_Parametros = objFunciones.getSelectQueryBusquedaGrid(consultaSQL.ToString(),conexion);
                        
                        if (datosDT_Parametros!=null && datosDT_Parametros.Rows.Count>0)
                        {
                            activarRangoDias = Convert.ToBoolean(Convert.ToInt32(datosDT_Parametros.Rows[0][0]));
                            if (activarRangoDias == true)
                            {
                                // activarMonto is read only when the day range is active and
                                // otherwise stays false, so both flags must be set for the date
                                // filter to apply.
                                activarMonto = Convert.ToBoolean(Convert.ToInt32(datosDT_Parametros.Rows[0][1]));
                            }
                            // Kept as text and concatenated into DATEADD later; for example "30"
                            // becomes DATEADD(DAY, -30, GETDATE()).
                            maximoDias = datosDT_Parametros.Rows[0][2].ToString();
                        }
                        
                        consultaSQL.Clear();

                        consultaSQL.AppendLine("");
                        consultaSQL.AppendLine(" SELECT DISTINCT ");
                        consultaSQL.AppendLine(" AutorizarOC.CodigoAutorizarOC as No_OC,  ");
                        // Color is BLACK only for the pending status and NULL for every other
                        // status.
                        consultaSQL.AppendLine(" Case  ");
                        consultaSQL.AppendLine(" When AutorizarOC.Estatus_OC = 'Pendiente en Orden de Compra'   ");
                        consultaSQL.AppendLine(" THEN 'BLACK' ");
                        consultaSQL.AppendLine(" END as Color, ");
                        consultaSQL.AppendLine(" Monto_Base_Total, ");
                        consultaSQL.AppendLine(" Monto_Total_Total, ");
                        // The displayed date is formatted in SQL with obtenerFormatoFecha, while
                        // OrderFechaOC keeps the raw date value.
                        consultaSQL.AppendLine(" FORMAT(Fecha_OC, '" + this.obtenerFormatoFecha() + "')AS Fecha_OC , ");
                        consultaSQL.AppendLine(" AutorizarOC.Fecha_OC as OrderFechaOC, ");
                        consultaSQL.AppendLine(" (SELECT nombre+' '+apellido1+' '+apellido2 as  Beneficiario ");
                        consultaSQL.AppendLine("  FROM Sis_Usuarios  where (Sis_Usuarios.ID_Usuario = AutorizarOC.ID_Usuario)) as Preparado_Por, ");
                        consultaSQL.AppendLine("  (CASE ");
                        // The payment supplier is shown only when both its code and its name are
                        // non-null and non-empty. Otherwise the column falls back to the base
                        // supplier, so an empty payment code with a filled name still shows
                        // Codigo_Proveedor-Nombre_Proveedor.
                        consultaSQL.AppendLine("  When(AutorizarOC.Codigo_Proveedor_Pago is null or AutorizarOC.Nombre_Proveedor_Pago is null OR AutorizarOC.Codigo_Proveedor_Pago='' OR AutorizarOC.Nombre_Proveedor_Pago='') ");
                        consultaSQL.AppendLine("  THEN AutorizarOC.Codigo_Proveedor + '-' + AutorizarOC.Nombre_Proveedor ");
                        consultaSQL.AppendLine("  ELSE AutorizarOC.Codigo_Proveedor_Pago +'-'+ AutorizarOC.Nombre_Proveedor_Pago ");
                        consultaSQL.AppendLine("  END) AS Nombre_Proveedor,  ");
                        consultaSQL.AppendLine("  Comentario_OC as Descripcion, ");
                        consultaSQL.AppendLine("  AutorizarOC.Estatus_OC AS Estatus,  ");
                        consultaSQL.AppendLine("  CASE  ");
                        // Dias is the absolute day distance to Fecha_Autorizacion. An
                        // authorization five days ago gives datediff -5, which is flipped to 5,
                        // and one three days ahead gives 3.
                        consultaSQL.AppendLine("  WHEN  datediff(day,Getdate(),Fecha_Autorizacion) > 0 THEN ");
                        consultaSQL.AppendLine("   datediff(day,Getdate(),Fecha_Autorizacion) ");
                        consultaSQL.AppendLine("   ELSE   ");
                        consultaSQL.AppendLine("   (datediff(day,Getdate(),Fecha_Autorizacion)* (-1))  ");
                        consultaSQL.AppendLine("   END  ");
                        consultaSQL.AppendLine("   AS Dias,  ");
                        consultaSQL.AppendLine("  (SELECT Descripcion_C as Descripcion From Sis_Categorias where (Sis_Categorias.Codigo_C = Solicitudes.Codigo_C and ");
                        consultaSQL.AppendLine("  Sis_Categorias.Tipo_Categoria = 'Prioridades')) AS Prioridad, ");
                        consultaSQL.AppendLine("  'BLUE' AS Color_Prio,  ");
                        consultaSQL.AppendLine("  Solicitudes.Codigo_Prioridad, ");
                        // ALTA maps to RED, an empty code to BLACK and MEDIA to YELLOW. Any other
                        // code, or no matching category row, leaves NULL for Color_Prioridad.
                        consultaSQL.AppendLine("  (CASE When Solicitudes.Codigo_C = 'ALTA'  then 'RED' ");
                        consultaSQL.AppendLine("   When Solicitudes.Codigo_C= ''  then 'BLACK' ");
                        consultaSQL.AppendLine("   When Solicitudes.Codigo_C= 'MEDIA'  then 'YELLOW' ");
                        consultaSQL.AppendLine("   END) as PrioridadOCPA, ");
                        consultaSQL.AppendLine("  AutorizarOC.Estatus_OC as Orden, ");
                        consultaSQL.AppendLine("  AutorizarOC.Observaciones as Observaciones ");
                        consultaSQL.AppendLine("  , AutorizarOC.ID_Usuario, AutorizarOC.ID_Proyecto AS cantidadProyID, Monto_Total_Total AS Total, AutorizarOC.Conimptos, AutorizarOC.factor, AutorizarOC.IdCotizacion, AutorizarOC.Codigo_Proveedor AS idProveedor, AutorizarOC.EmpresaGASFECOM, AutorizarOC.DigitoVerificador ");

                        consultaSQL.AppendLine("  FROM [dbo].[To_Autorizacion_OrdenCompra] as AutorizarOC ");
                        // The left join keeps orders without a matching priority category, and
                        // those rows get NULL category columns.
                        consultaSQL.AppendLine("   left join Sis_Categorias as Solicitudes ON  ");
                        consultaSQL.AppendLine("  AutorizarOC.Codigo_Prioridad = Solicitudes.Codigo_C And Solicitudes.Tipo_Categoria = 'Prioridades'  ");
                        consultaSQL.AppendLine("  WHERE   ");

                        // When the requested user is idUsuarioPrin, rows are limited to
                        // 'Autorizada' orders whose authorized user is linked to this authorizer
                        // and whose total is at least the first Montos value returned for that
                        // authorizer. For anyone else, every pending order is listed, regardless
                        // of who created it.
                        if (System.Convert.ToInt32(IDUsuarioOrdenesCompraPorAutorizar) == this.idUsuarioPrin)
                        {
                            consultaSQL.AppendLine("  AutorizarOC.[ID_UsuarioAutorizado] IN(SELECT [ID_UsuarioAutorizado]     ");
                            consultaSQL.AppendLine("  FROM [dbo].To_Usuarios_Autorizados  WHERE [ID_UsuarioAutoriza] = " + IDUsuarioOrdenesCompraPorAutorizar + " ) and  ");
                            consultaSQL.AppendLine("  AutorizarOC.Estatus_OC = 'Autorizada' and   ");

                            consultaSQL.AppendLine("  AutorizarOC.Monto_Total_Total   >=   (SELECT TOP (1)    ");
                            consultaSQL.AppendLine("  [Montos]  ");
                            consultaSQL.AppendLine("  FROM [dbo].To_Usuarios_Autorizados   ");
                            consultaSQL.AppendLine("  WHERE [ID_UsuarioAutoriza] = " + IDUsuarioOrdenesCompraPorAutorizar + " )     ");
                        }
                        else
                        {
                            consultaSQL.AppendLine("  AutorizarOC.Estatus_OC = 'Pendiente en Orden de Compra'  ");
                        }

                        // Every branch also requires the three server flags, so orders not yet
                        // processed and validated on the server never appear.
                        consultaSQL.AppendLine(" AND AutorizarOC.DatosRealizadosDesdeServidor=1 AND AutorizarOC.DatosRealizadosDesdeServidorDeLicencia is not null ");
                        consultaSQL.AppendLine(" AND AutorizarOC.DatosCorrectosDesdeServidor = 1");

                        // When a license expiry date was found, 1=2 is appended. The query still
                        // runs, but it returns no rows, so the grid is bound to an empty table.
                        if (validarFecha.Trim().Length>0){
                            consultaSQL.AppendLine(" AND 1=2");
                        }

                        // Example: with both flags on and maximoDias 30, only orders authorized
                        // within the last 30 days remain.
                        if (activarRangoDias == true)
                        {
                            if (activarMonto == true)
                            {
                                consultaSQL.AppendLine(" AND (AutorizarOC.Fecha_Autorizacion >= DATEADD(DAY, -"+maximoDias+",GETDATE()))");
                            }
                        }
                        // No_OC is the alias of CodigoAutorizarOC, so rows come back sorted by
                        // order code, highest first.
                        consultaSQL.AppendLine(" ORDER BY No_OC DESC ");

                        datosDT = objFunciones.SELECT_DataTable(consultaSQL.ToString(), conexion);

                        

                        // The selection column and mostrarAuto follow the same test as the query
                        // branch, so selection is offered only in the authorizer listing.
                        if (System.Convert.ToInt32(IDUsuarioOrdenesCompraPorAutorizar) == this.idUsuarioPrin)
                        {
                            cSeleccionarOCPA.Visible = true;
                            mostrarAuto = true;
                            
                        }
                        else
                        {
                            cSeleccionarOCPA.Visible = false;
                            mostrarAuto = false;
                        }

                        // A null result keeps the previous DataSource and disables both personal
                        // filters. The counter below then reports the rows already in the grid.
                        if (datosDT != null)
                        {
                            dgvOrdenesCompraPorAutorizar.DataSource = datosDT;
                        }
                        else
                        {
                            chkMisOCPorAut.Enabled = false;
                            chkbMisMontos.Enabled = false;
                        }
                        lblCantidadOCPA.Text = dgvOrdenesCompraPorAutorizar.Rows.Count.ToString();
                    }
                    else
                    {
                        MessageBox.Show("No se ha podido establecer una conexion con la base de datos.", "Sistema Presupuesto", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    MessageBox.Show("No se ha seleccionado ninguna empresa.", "Sistema Presupuesto", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Se produjo el error." + ex.Message, "Sistema Presupuesto", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // Runs after success, after the connection message and after exceptions, so the
                // shared conexion is closed whenever it is not null.
                if (conexion != null)
                {
                    objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
                }
            }
        }

        internal string obtenerFormatoFecha()
        {
            // Falls back to dd/MM/yyyy when formatoFecha is null or empty. The result is embedded
            // in the SQL FORMAT call, so it must be a .NET-style pattern that SQL Server accepts.
            return string.IsNullOrEmpty(formatoFecha) ? "dd/MM/yyyy" : formatoFecha;
        }
    }
}
