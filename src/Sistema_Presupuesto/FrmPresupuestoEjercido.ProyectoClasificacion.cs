/*
 * Loads project and business-unit settings for the exercised-budget form from the accounting
 * database. It fills two classification combo boxes with departments and handles picking and
 * viewing a PDF attachment. Each query method follows the same pattern: it assigns new helper
 * objects to shared form fields, opens a connection for the current empresa, builds SQL text in
 * querySB, runs it through getSelectQueryBusquedaGrid, copies values from the first row into form
 * fields, and closes the connection. SELECT_OtrasConfiguraciones sets activarClasificacion1/2 and
 * rutaDocumentos, which SELECT_Clasificaciones and the PDF methods read, so it should run before
 * them for those fields to hold configured values. Errors in the query methods are shown in a
 * message box and not rethrown.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using System.Data.SqlClient;

namespace Sistema_Presupuesto
{
    public partial class FrmPresupuestoEjercido : Form
    {
        #region FUNCIONES

        #region SELECT

        /// <summary>
        /// Reads the Proyecto row whose IDProyecto matches the form's IDProyecto and keeps its
        /// IDTipoProyecto in tipoProyecto. When no row comes back, tipoProyecto keeps its previous
        /// value.
        /// </summary>
        private void SELECT_Proyecto()
        {
            try
            {
                // Fresh helper objects and tables are assigned to shared form fields, so each call
                // replaces whatever these fields referenced before.
                objFuncionesConexionSQL = new clsFuncionesConexionSQL();
                objFunciones = new clsFunciones();
                conexionSQL = new SqlConnection();
                dtProyectos = new DataTable();
                querySB = new StringBuilder();
                querySB.Clear();

                // With a blank empresa no connection is attempted and tipoProyecto is left
                // unchanged.
                if (empresa.Trim().Length > 0)
                {
                    conexionSQL = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

                    // The query runs only when a connection came back open. Otherwise nothing is
                    // read and nothing is closed here.
                    if (conexionSQL != null && conexionSQL.State == ConnectionState.Open)
                    {
                        querySB.AppendLine("SELECT");
                        querySB.AppendLine("P.IDProyecto,");
                        querySB.AppendLine("P.IDTipoProyecto,");
                        querySB.AppendLine("P.Descripcion,");
                        querySB.AppendLine("P.MUsuario,");
                        querySB.AppendLine("P.MFecha");
                        querySB.AppendLine("FROM");
                        querySB.AppendLine("Proyecto P");
                        querySB.AppendLine("WHERE");
                        // IDProyecto is written straight into the SQL text, so it must already
                        // hold a numeric id for the WHERE clause to parse.
                        querySB.AppendLine(string.Format("P.IDProyecto = {0}", IDProyecto));

                        // getSelectQueryBusquedaGrid returns the result as a DataTable. The checks
                        // below cover a null or empty result.
                        dtProyectos = objFunciones.getSelectQueryBusquedaGrid(querySB.ToString(), conexionSQL);

                        if (dtProyectos != null && dtProyectos.Rows.Count > 0)
                        {
                            // Only the first row is used, since IDProyecto is expected to identify
                            // a single project.
                            tipoProyecto = Convert.ToInt32(dtProyectos.Rows[0]["IDTipoProyecto"]);
                        }

                        objFuncionesConexionSQL.doCerrarConexionSQL(conexionSQL);
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is shown in an information box and swallowed, so the caller continues
                // as if the method had finished.
                MessageBox.Show("Error:\n\n" + ex.Message, "Módulo Recursos", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Fills the two classification combo boxes. One query gets the TipoProyectoCaracteristica
        /// rows for characteristic ids 26 and 27: the first 26 row names and identifies
        /// classification 1, and the first 27 row does the same for classification 2. For each
        /// enabled classification, a second query loads the departments linked to it through
        /// DepartamentoProyecto. A classification whose flag is not 1 gets its combo box disabled
        /// and runs no department query.
        /// </summary>
        private void SELECT_Clasificaciones()
        {
            try
            {
                // These stay empty when no characteristic row with the matching id is found.
                string IDClasificacion1 = "";
                string IDClasificacion2 = "";

                objFuncionesConexionSQL = new clsFuncionesConexionSQL();
                objFunciones = new clsFunciones();
                conexionSQL = new SqlConnection();
                dtClasificaciones = new DataTable();
                dtClasificaciones1 = new DataTable();
                dtClasificaciones2 = new DataTable();
                querySB = new StringBuilder();
                querySB.Clear();

                if (empresa.Trim().Length > 0)
                {
                    conexionSQL = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

                    if (conexionSQL != null && conexionSQL.State == ConnectionState.Open)
                    {
                        querySB.AppendLine("SELECT");
                        querySB.AppendLine("TPC.IDTipoProyectoCaracteristica,");
                        querySB.AppendLine("TPC.Descripcion,");
                        querySB.AppendLine("TPC.IDTipoProyecto,");
                        querySB.AppendLine("TPC.IDCaracteristicasProductos");
                        querySB.AppendLine("FROM");
                        querySB.AppendLine("TipoProyectoCaracteristica TPC");
                        querySB.AppendLine("WHERE");
                        querySB.AppendLine("TPC.IDCaracteristicasProductos IN (26, 27)");

                        dtClasificaciones = objFunciones.getSelectQueryBusquedaGrid(querySB.ToString(), conexionSQL);

                        if (dtClasificaciones != null && dtClasificaciones.Rows.Count > 0)
                        {
                            // DataTable.Select splits the combined result in memory, so one query
                            // serves both classifications: rows with id 26 go to
                            // filasClasificacion1 and rows with id 27 to filasClasificacion2.
                            DataRow[] filasClasificacion1 = dtClasificaciones.Select("IDCaracteristicasProductos = 26");
                            DataRow[] filasClasificacion2 = dtClasificaciones.Select("IDCaracteristicasProductos = 27");

                            #region CLASIFICACIÓN 1 

                            // activarClasificacion1 comes from SELECT_OtrasConfiguraciones. Any
                            // value other than 1 takes the else branch and disables the combo box.
                            if (activarClasificacion1 == 1)
                            {
                                if (filasClasificacion1.Length > 0)
                                {
                                    // Only the first matching row supplies the label caption and
                                    // the id, even if several rows carry the same characteristic
                                    // id.
                                    lblNombreClasificacion1.Text = filasClasificacion1[0]["Descripcion"].ToString();
                                    IDClasificacion1 = filasClasificacion1[0]["IDTipoProyectoCaracteristica"].ToString();
                                }

                                // querySB still holds the characteristic query, so it is cleared
                                // before the department query is built in it.
                                querySB.Clear();
                                querySB.AppendLine("SELECT");
                                querySB.AppendLine("D.IDDepartamento,");
                                querySB.AppendLine("D.Descripcion");
                                querySB.AppendLine("FROM");
                                querySB.AppendLine("DepartamentoProyecto DP INNER JOIN Departamento D ON D.IDDepartamento = DP.IDDepartamento");
                                querySB.AppendLine("WHERE");
                                querySB.AppendLine("DP.IDTipoProyectoCaracteristica = " + IDClasificacion1);

                                dtClasificaciones1 = objFunciones.getSelectQueryBusquedaGrid(querySB.ToString(), conexionSQL);

                                // When no departments are linked, the combo box keeps whatever
                                // data source it had before, and its Enabled state is not changed
                                // here.
                                if (dtClasificaciones1 != null && dtClasificaciones1.Rows.Count > 0)
                                {
                                    // Binding a ComboBox selects its first item, so SelectedIndex
                                    // is reset to -1 after setting the members to leave no
                                    // department preselected.
                                    cbClasificacion1.DataSource = dtClasificaciones1;
                                    cbClasificacion1.DisplayMember = "Descripcion";
                                    cbClasificacion1.ValueMember = "IDDepartamento";
                                    cbClasificacion1.SelectedIndex = -1;
                                }                                   
                            }
                            else
                                cbClasificacion1.Enabled = false;

                            #endregion

                            #region CLASIFICACIÓN 2

                            // Mirrors the classification 1 block, using the id 27 rows,
                            // activarClasificacion2, lblNombreClasificacion2 and cbClasificacion2.
                            if (activarClasificacion2 == 1)
                            {
                                if (filasClasificacion2.Length > 0)
                                {
                                    lblNombreClasificacion2.Text = filasClasificacion2[0]["Descripcion"].ToString();
                                    IDClasificacion2 = filasClasificacion2[0]["IDTipoProyectoCaracteristica"].ToString();
                                }

                                querySB.Clear();
                                querySB.Clear();
                                querySB.AppendLine("SELECT");
                                querySB.AppendLine("D.IDDepartamento,");
                                querySB.AppendLine("D.Descripcion");
                                querySB.AppendLine("FROM");
                                querySB.AppendLine("DepartamentoProyecto DP INNER JOIN Departamento D ON D.IDDepartamento = DP.IDDepartamento");
                                querySB.AppendLine("WHERE");
                                querySB.AppendLine("DP.IDTipoProyectoCaracteristica = " + IDClasificacion2);

                                dtClasificaciones2 = objFunciones.getSelectQueryBusquedaGrid(querySB.ToString(), conexionSQL);

                                if (dtClasificaciones2 != null && dtClasificaciones2.Rows.Count > 0)
                                {
                                    cbClasificacion2.DataSource = dtClasificaciones2;
                                    cbClasificacion2.DisplayMember = "Descripcion";
                                    cbClasificacion2.ValueMember = "IDDepartamento";
                                    cbClasificacion2.SelectedIndex = -1;
                                }                                    
                            }
                            else
                                cbClasificacion2.Enabled = false;

                            #endregion
                        }

                        objFuncionesConexionSQL.doCerrarConexionSQL(conexionSQL);
                        objFuncionesConexionSQL.doCerrarConexionSQL(conexionSQL);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error:\n\n" + ex.Message, "Módulo Recursos", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Returns true when ProyectoCaracteristicaDepartamento has at least one row for the
        /// current IDProyecto whose IDTipoProyectoCaracteristicaDepartamento equals
        /// IDClasificacionSeleccionada. The inner join with Proyecto counts only rows whose project
        /// also exists in Proyecto.
        /// </summary>
        private bool SELECT_ExisteClasificacionProyecto()
        {
            // Stays false on a blank empresa, a closed connection or any exception, so false also
            // covers cases where the check could not run.
            bool existClasificacionProyecto = false;

            try
            {
                objFuncionesConexionSQL = new clsFuncionesConexionSQL();
                objFunciones = new clsFunciones();
                conexionSQL = new SqlConnection();
                dtExisteClasificacionProyecto = new DataTable();
                querySB = new StringBuilder();
                querySB.Clear();

                if (empresa.Trim().Length > 0)
                {
                    conexionSQL = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

                    if (conexionSQL != null && conexionSQL.State == ConnectionState.Open)
                    {
                        querySB.AppendLine("SELECT");
                        // COUNT(*) without GROUP BY yields one row, so the row check below fails
                        // only if the helper returns null or no rows.
                        querySB.AppendLine("COUNT(*) AS Existe");
                        querySB.AppendLine("FROM");
                        querySB.AppendLine("ProyectoCaracteristicaDepartamento PCD");
                        querySB.AppendLine("INNER JOIN Proyecto P");
                        querySB.AppendLine("ON P.IDProyecto = PCD.IDProyecto");
                        querySB.AppendLine("WHERE");
                        querySB.AppendLine(string.Format("PCD.IDProyecto = {0}", IDProyecto));
                        querySB.AppendLine(string.Format("AND PCD.IDTipoProyectoCaracteristicaDepartamento = {0}", IDClasificacionSeleccionada));

                        dtExisteClasificacionProyecto = objFunciones.getSelectQueryBusquedaGrid(querySB.ToString(), conexionSQL);

                        if (dtExisteClasificacionProyecto != null && dtExisteClasificacionProyecto.Rows.Count > 0)
                        {
                            int existeClasificacionProyecto = Convert.ToInt32(dtExisteClasificacionProyecto.Rows[0]["Existe"]);

                            // A count of 2, for example from duplicate links, still yields true.
                            // Only 0 yields false.
                            if (existeClasificacionProyecto > 0)
                                existClasificacionProyecto = true;
                        }

                        objFuncionesConexionSQL.doCerrarConexionSQL(conexionSQL);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error:\n\n" + ex.Message, "Módulo Recursos", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            return existClasificacionProyecto;
        }

        /// <summary>
        /// Reads the first row of ConfigUnidadNegocio and copies its settings into form fields used
        /// elsewhere: the budget handling and classification flags, the mandatory-project flag, the
        /// budget-type values, the characteristic id used for classification, the two
        /// classification enable flags and the documents folder.
        /// </summary>
        private void SELECT_OtrasConfiguraciones()
        {
            try
            {
                objFuncionesConexionSQL = new clsFuncionesConexionSQL();
                objFunciones = new clsFunciones();
                conexionSQL = new SqlConnection();
                dtProyectos = new DataTable();
                querySB = new StringBuilder();
                querySB.Clear();

                if (empresa.Trim().Length > 0)
                {
                    conexionSQL = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

                    if (conexionSQL != null && conexionSQL.State == ConnectionState.Open)
                    {
                        querySB.AppendLine("SELECT");
                        querySB.AppendLine("CU.ActivarManejoPresupuestoDeProyecto,");
                        // ISNULL turns missing values into 0 for these three columns. The other
                        // columns are converted without it, so a NULL there makes Convert throw,
                        // and the fields after that point are left unset.
                        querySB.AppendLine("ISNULL(CU.UsarClasificacionPresupuestos, 0) AS UsarClasificacionPresupuestos,");
                        querySB.AppendLine("ISNULL(CU.IDClasificacionPresupuestos, 0) AS IDClasificacionPresupuestos,");
                        querySB.AppendLine("ISNULL(CU.ActivarIgnorarPresupuestos, 0) AS ActivarIgnorarPresupuestos,");
                        querySB.AppendLine("CU.CapturarProyectoObligatorio,");
                        querySB.AppendLine("CU.ActivarPresupuestoMenorSolicitudes,");
                        querySB.AppendLine("CU.IDCaracteristicasProductoClasificacion,");
                        querySB.AppendLine("CU.ActivarClasificacionDepartamento1,");
                        querySB.AppendLine("CU.ActivarClasificacionDepartamento2,");
                        querySB.AppendLine("CU.ActivarTipoPresupuesto,");
                        querySB.AppendLine("CU.DefaultTipoPresupuesto,");
                        querySB.AppendLine("CU.RutaDocumentosUnidadNegocio");
                        querySB.AppendLine("FROM");
                        querySB.AppendLine("ConfigUnidadNegocio CU");

                        dtOtrasConfiguraciones = objFunciones.getSelectQueryBusquedaGrid(querySB.ToString(), conexionSQL);

                        if (dtOtrasConfiguraciones != null && dtOtrasConfiguraciones.Rows.Count > 0)
                        {
                            // Read first, because the budget classification block below depends on
                            // it.
                            activarManejoPresupuestoProyecto = Convert.ToInt32(dtOtrasConfiguraciones.Rows[0]["ActivarManejoPresupuestoDeProyecto"]);

                            #region CLASIFICACION PRESUPUESTOS

                            // Budget classification is read only when project budget handling is
                            // on. For example, ActivarManejoPresupuestoDeProyecto = 0 leaves
                            // usarClasificacionPresupuestos and
                            // clasificacionPresupuestosSeleccionada at their earlier values.
                            if (activarManejoPresupuestoProyecto != 0)
                            {
                                usarClasificacionPresupuestos = Convert.ToInt32(dtOtrasConfiguraciones.Rows[0]["UsarClasificacionPresupuestos"]);

                                // The chosen classification id is taken only when
                                // UsarClasificacionPresupuestos is exactly 1.
                                if (usarClasificacionPresupuestos == 1)
                                    clasificacionPresupuestosSeleccionada = Convert.ToInt32(dtOtrasConfiguraciones.Rows[0]["IDClasificacionPresupuestos"]);
                            }

                            #endregion

                            #region IGNORAR PRESUPUESTOS POR PROYECTO

                            // Convert.ToBoolean treats 0 as false and any other number as true, so
                            // a stored 0 sets noIgnorarPresupuestosProyecto to true. A non-zero
                            // value leaves the field as it was.
                            if (!Convert.ToBoolean(dtOtrasConfiguraciones.Rows[0]["ActivarIgnorarPresupuestos"]))
                                noIgnorarPresupuestosProyecto = true;

                            #endregion

                            #region PROYECTO OBLIGATORIO

                            capturarProyectoObligatorio = Convert.ToInt32(dtOtrasConfiguraciones.Rows[0]["CapturarProyectoObligatorio"]);

                            #endregion

                            #region ACTIVAR PRESUPUESTO

                            presupuestoActivado = Convert.ToInt32(dtOtrasConfiguraciones.Rows[0]["ActivarPresupuestoMenorSolicitudes"]);

                            #endregion

                            #region CLASIFICACIÓN 

                            IDCaracteristicasProducto = Convert.ToInt32(dtOtrasConfiguraciones.Rows[0]["IDCaracteristicasProductoClasificacion"]);
                            // The characteristic id becomes a Proyecto column name through
                            // SELECT_ValidateClasificacion; for example, 27 gives
                            // Proyecto.CampoNumerico3.
                            clasificacion = SELECT_ValidateClasificacion(IDCaracteristicasProducto);
                            activarClasificacion1 = Convert.ToInt32(dtOtrasConfiguraciones.Rows[0]["ActivarClasificacionDepartamento1"]);
                            activarClasificacion2 = Convert.ToInt32(dtOtrasConfiguraciones.Rows[0]["ActivarClasificacionDepartamento2"]);

                            #endregion

                            #region PRESUPUESTO ACTIVADO

                            // DefaultTipoPresupuesto is read only when
                            // ActivarPresupuestoMenorSolicitudes equals 1. Otherwise
                            // IDTipoPresupuesto keeps its previous value.
                            if (presupuestoActivado == 1)
                            {
                                IDTipoPresupuesto = Convert.ToInt32(dtOtrasConfiguraciones.Rows[0]["DefaultTipoPresupuesto"]);
                            }

                            #endregion

                            // The folder is stored as text without checking it. The PDF buttons
                            // test it with Directory.Exists before use.
                            rutaDocumentos = dtOtrasConfiguraciones.Rows[0]["RutaDocumentosUnidadNegocio"].ToString();
                        }

                        objFuncionesConexionSQL.doCerrarConexionSQL(conexionSQL);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error:\n\n" + ex.Message, "Módulo Recursos", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #region SELECT ARCHIVOS PDF

        /// <summary>
        /// Lets the user pick a PDF and returns its bare file name, or an empty string when the
        /// dialog is cancelled or the file lies outside rutaDocumentos. On success,
        /// ArchivoDirectorioTemporal receives the chosen path with the rutaDocumentos part removed,
        /// which btnVerPDF_Click later appends after rutaDocumentos and a backslash. Cancelling
        /// leaves ArchivoDirectorioTemporal unchanged.
        /// </summary>
        private string SELECT_ArchivoPDF(string ArchivoIncial)
        {
            string FileChosen = "";
            string NombreArchivo = "";

            OpenFileDialog objChoosePdf = new OpenFileDialog();
            objChoosePdf.Filter = "Archivo (*.pdf)|*.pdf";
            objChoosePdf.Title = "Buscar Archivo (PDF)";
            objChoosePdf.FilterIndex = 0;
            // The dialog opens in the folder that accepted files must come from.
            objChoosePdf.InitialDirectory = rutaDocumentos;
            objChoosePdf.FileName = string.Empty;

            if (objChoosePdf.ShowDialog() == DialogResult.OK)
            {
                FileChosen = objChoosePdf.FileName;

                // Contains is a case-sensitive substring test. For example, with rutaDocumentos
                // C:\Docs, picking C:\Docs\Sub\a.pdf sets ArchivoDirectorioTemporal to \Sub\a.pdf
                // and returns a.pdf.
                if (FileChosen.Contains(rutaDocumentos))
                {
                    ArchivoDirectorioTemporal = FileChosen.Replace(rutaDocumentos, "");
                    NombreArchivo = Path.GetFileName(FileChosen);
                }                   
                else
                {
                    // Returning an empty name empties the caller's text box, which disables
                    // btnVerPDF.
                    NombreArchivo = "";
                    ArchivoDirectorioTemporal = "";
                    MessageBox.Show("Seleccion un archivo del directorio asignado en la empresa.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            return NombreArchivo;
        }

        #endregion          
   
        /// <summary>
        /// Maps characteristic ids 25 to 30, in order, onto Proyecto.CampoNumerico1 to
        /// Proyecto.CampoNumerico6; for example, 28 gives Proyecto.CampoNumerico4. Any other id
        /// falls back to Proyecto.CampoNumerico1, so the result is never empty.
        /// </summary>
        private string SELECT_ValidateClasificacion(int IDCaracteristicasProductos)
        {
            string campo1 = "";

            switch (IDCaracteristicasProductos)
            {
                case 25:
                    campo1 = "Proyecto.CampoNumerico1";
                    break;
                case 26:
                    campo1 = "Proyecto.CampoNumerico2";
                    break;
                case 27:
                    campo1 = "Proyecto.CampoNumerico3";
                    break;
                case 28:
                    campo1 = "Proyecto.CampoNumerico4";
                    break;
                case 29:
                    campo1 = "Proyecto.CampoNumerico5";
                    break;
                case 30:
                    campo1 = "Proyecto.CampoNumerico6";
                    break;
                default:
                    campo1 = "Proyecto.CampoNumerico1";
                    break;
            }

            return campo1;
        }

        #endregion

        #region ENABLE DISABLE A

        /// <summary>
        /// Switches the header controls together, including both classification combo boxes.
        /// Enabling here also re-enables a classification combo box that SELECT_Clasificaciones had
        /// disabled.
        /// </summary>
        private void ENABLE_DISABLE_ComponentesA(bool estado)
        {
            btnCamposExtras.Enabled         =   estado;
            cbDepartamento.Enabled          =   estado;
            dtpFecha.Enabled                =   estado;
            cbPrioridad.Enabled             =   estado;
            btnBuscarPDF.Enabled            =   estado;
            btnVerPDF.Enabled               =   estado;
            rtbObservacionesPE.Enabled      =   estado;
            cbTipo.Enabled                  =   estado;
            btnProyecto.Enabled             =   estado;
            cbClasificacion1.Enabled        =   estado;
            cbClasificacion2.Enabled        =   estado;        
        }

        /// <summary>
        /// Switches the movement entry controls, including the add and remove buttons and the
        /// movements grid.
        /// </summary>
        private void ENABLE_DISABLE_ComponentesB(bool estado)
        {
            txtNombreMovimiento.Enabled             = estado;
            cbNombreMovimiento.Enabled              = estado;
            btnBuscarMovimiento.Enabled             = estado;
            cbUMP.Enabled                           = estado;
            txtImporte.Enabled                      = estado;
            rtbObservacionesMovimiento.Enabled      = estado;
            btnAgregarMovimiento.Enabled            = estado;
            btnQuitarMovimiento.Enabled             = estado;
            dgvMovimientos.Enabled                  = estado;
        }

        /// <summary>
        /// Same entry fields as ENABLE_DISABLE_ComponentesB, but leaves btnAgregarMovimiento,
        /// btnQuitarMovimiento and dgvMovimientos untouched.
        /// </summary>
        private void ENABLE_DISABLE_ComponentesC(bool estado)
        {
            txtNombreMovimiento.Enabled             = estado;
            cbNombreMovimiento.Enabled              = estado;
            btnBuscarMovimiento.Enabled             = estado;
            cbUMP.Enabled                           = estado;
            txtImporte.Enabled                      = estado;
            rtbObservacionesMovimiento.Enabled      = estado;
        }

        #endregion

        #region CLEAR

        /// <summary>
        /// Resets header and movement inputs: text is blanked, the date is set to now, txtImporte
        /// to 0.0, and each combo box is left with no selection while keeping its data source. Rows
        /// of dtMovimientosPresupuestoEjercido are removed, but the table and its columns remain.
        /// </summary>
        private void CLEAR_Componentes()
        {
            lblNombreUsuarioSolicitante.Text        = "";
            cbDepartamento.SelectedIndex            = -1;
            dtpFecha.Value                          = DateTime.Now;
            cbPrioridad.SelectedIndex               = -1;
            txtDocumentoPDF.Text                    = "";
            rtbObservacionesMovimiento.Text         = "";
            cbTipo.SelectedIndex                    = -1;
            txtNombreMovimiento.Text                = "";
            cbNombreMovimiento.SelectedIndex        = -1;
            cbUMP.SelectedIndex                     = -1;
            txtUMP.Text                             = "";
            txtImporte.Text                         = "0.0";
            rtbObservacionesMovimiento.Text         = "";
            lblCodigoProyecto.Text                  = "";
            lblNombreProyecto.Text                  = "";
            cbClasificacion1.SelectedIndex          = -1;
            cbClasificacion2.SelectedIndex          = -1;

            // The null check lets this run before the movements table has been created.
            if (dtMovimientosPresupuestoEjercido != null && dtMovimientosPresupuestoEjercido.Rows.Count > 0)
            {
                dtMovimientosPresupuestoEjercido.Rows.Clear();
            }
        }

        #endregion

        #endregion

        #region BOTONES

        /// <summary>
        /// Opens frmCamposExtras with the current camposExtras and copies its result back only on
        /// OK, so a cancelled dialog keeps the earlier values.
        /// </summary>
        private void btnCamposExtras_Click(object sender, EventArgs e)
        {
            campExt = new frmCamposExtras(camposExtras, formatoFechaSQL, empresa, consulCampExt);
            if (campExt.ShowDialog() == DialogResult.OK)
            {
                camposExtras = campExt.camposExtras;
            }
        }

        /// <summary>
        /// Browsing is allowed only when a documents folder is configured and exists. A cancelled
        /// dialog also returns an empty string, so it clears the name shown before and disables
        /// btnVerPDF. btnVerPDF is enabled exactly when a file name came back.
        /// </summary>
        private void btnBuscarPDF_Click(object sender, EventArgs e)
        {
            if (!rutaDocumentos.Equals("") && Directory.Exists(rutaDocumentos))
            {
                txtDocumentoPDF.Text = SELECT_ArchivoPDF(txtDocumentoPDF.Text);

                if (txtDocumentoPDF.Text.Trim().Equals(""))
                    btnVerPDF.Enabled = false;
                else
                    btnVerPDF.Enabled = true;
            }
            else
            {
                MessageBox.Show("No existe una ruta de documentos asignada en el catálogo de unidades de negocio." +
                    "\n\nFavor de verificar la configuración en unidades de negocio.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Rebuilds the full path from rutaDocumentos, a backslash and ArchivoDirectorioTemporal,
        /// then opens it modally in FrmVerPDF.
        /// </summary>
        private void btnVerPDF_Click(object sender, EventArgs e)
        {
            if (!rutaDocumentos.Equals("") && Directory.Exists(rutaDocumentos))
            {
                // File.Exists returns false for a folder path, so an empty
                // ArchivoDirectorioTemporal, as when no file was chosen, leads to the warning
                // instead of the viewer.
                if (File.Exists(rutaDocumentos + "\\" + ArchivoDirectorioTemporal))
                {
                    FrmVerPDF pdf = new FrmVerPDF();
                    pdf.rutaDocPDF = rutaDocumentos + "\\" + ArchivoDirectorioTemporal;
                    pdf.ShowDialog();
                }
                else
                {
                    MessageBox.Show("No existe un archivo cargado o el archivo solicitado se ha eliminado del directorio." +
                    "\n\nFavor de verificar la configuración en unidades de negocio.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                MessageBox.Show("No existe una ruta de documentos asignada en el catálogo de unidades de negocio." +
                    "\n\nFavor de verificar la configuración en unidades de negocio.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #endregion
    }
}
