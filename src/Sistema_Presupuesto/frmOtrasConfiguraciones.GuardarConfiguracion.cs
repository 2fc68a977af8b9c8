/*
 * Reads the settings form's controls, together with several fields that the CheckedChanged
 * handlers keep current, into SQL column and value text and writes it through objFunciones over a
 * connection from objFuncionesConexionSQL. The first save inserts the EMPRESA and DATOS_EMISOR
 * rows with id 1, and later saves update EMPRESA instead. Every save also updates CONFIGURACION,
 * TIEMPO_CAJA and CONTPAQ and rewrites the issuer address. Text values pass through comillas
 * before they are placed between single quotes. The other handlers enable and disable dependent
 * controls and fill text boxes from folder pickers and lookup dialogs.
 */
using System;
using System.Windows.Forms;
using Sistema_Presupuesto.Properties;
using System.Data.SqlClient;
using System.IO;

namespace Sistema_Presupuesto
{
    public partial class frmOtrasConfiguraciones : Form
    {
        /// <summary>
        /// Writes the settings only when doValidarDatos returns true. Otherwise it returns without
        /// writing anything or showing a message. The connection opened here carries every
        /// statement except the address, and it is closed just before the confirmation message.
        /// </summary>
        private void tsbGuardarOtrasConfig_Click(object sender, EventArgs e)  // Guardar.
        {
            if (doValidarDatos())
            {
                // Resetting tiempo here means that a cbTiempo text matching none of the four
                // options below saves 0.
                tiempo = 0; 
                int activarPresupuesto = 0;
                SqlConnection conn = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                // The EMPRESA row is always created with ID 1, which matches idConfiguracion being
                // set to 1 in the insert branch.
                String idEcXmp = "1";
                String cantidadPro = cbCantProv.Text;
                // comillas doubles the quotes in each document path, and the path is then wrapped
                // in single quotes so it goes in as a string literal. The numeric flags below are
                // placed bare.
                String rutaDoc = "'" + comillas(txtRutaDocumentos.Text) + "'";
                String rutaDocCot = "'" + comillas(txtRutaDocCot.Text) + "'"; 
                int periodoPresMedida = 0;
                int activarPresProy = 0;
                int ignorarPresProy = 0;
                int vinculoMovClas1 = 0;
                int vinculoMovClas2 = 0;
                int chkUsarRangosDocs = 0;
                int diasRangoDocs = 0;
                String version = "";
                // A frmAcerdaDe instance is created only to read versionSistema and is disposed at
                // once. The version is written only in the insert branch, because the update list
                // has no VERSION_SISTEMA.
                frmAcerdaDe acDe = new frmAcerdaDe();
                version = acDe.versionSistema;
                acDe.Dispose(); 

                String impOmitidosFac = ""; 

                // Antes de guardar, obtengo los valores seleccionados por el usuario en los checkboxes.
                if (rbPresAnual.Checked == true)
                {
                    // PRESUPUESTO_ANUAL is 1 for the annual radio button and stays 0 otherwise,
                    // including when neither button is checked.
                    periodoPresMedida = 1;
                }

                if (chkActPresupuesto.Checked == true)
                {
                    activarPresupuesto = 1;
                }

                if (chkActPresProy.Checked == true)
                {
                    activarPresProy = 1;
                }

                if (chkIgnPres.Checked == true)
                {
                    ignorarPresProy = 1;
                }

                if (chkActClas1.Checked == true)
                {
                    vinculoMovClas1 = 1;
                }

                if (chkActClas2.Checked == true)
                {
                    vinculoMovClas2 = 1;
                }

                // The day count is read from the spinner even when chkRangoDocs is unchecked, so
                // DIAS_RANGO_DOCS keeps the spinner value while USAR_RANGO_DIAS_DOCS is 0.
                // Convert.ToInt32 rounds a fractional decimal to the nearest integer, and a .5 tie
                // goes to the even one.
                diasRangoDocs = Convert.ToInt32(nudRanDiaDocs.Value);

                if (chkRangoDocs.Checked == true)
                {
                    chkUsarRangosDocs = 1;
                }

                // impOmitidosFac becomes a ten-character string of 0s and 1s, one position per
                // checkbox in this fixed order: three taxes, two withholdings, five discounts. For
                // example, with only chkImp1 and chkDesc5 checked the result is 1000000001.
                // Reordering these lines changes the meaning of every stored position.
                impOmitidosFac = "";


                impOmitidosFac += chkImp1.Checked ? "1" : "0";
                impOmitidosFac += chkImp2.Checked ? "1" : "0";
                impOmitidosFac += chkImp3.Checked ? "1" : "0";
                impOmitidosFac += chkRet1.Checked ? "1" : "0";
                impOmitidosFac += chkRet2.Checked ? "1" : "0";
                impOmitidosFac += chkDesc1.Checked ? "1" : "0";
                impOmitidosFac += chkDesc2.Checked ? "1" : "0";
                impOmitidosFac += chkDesc3.Checked ? "1" : "0";
                impOmitidosFac += chkDesc4.Checked ? "1" : "0";
                impOmitidosFac += chkDesc5.Checked ? "1" : "0";

                // idConfiguracion is set to 1 before the inserts, so any later save from this form
                // instance takes the update branch instead of inserting another row.
                if (idConfiguracion == 0) // Lo primero que hago (si es que no existe configuración) es insertar el registro en Empresa con id = 1.
                {
                    idConfiguracion = 1;

                    // Columns and values are two parallel comma-separated lists, so a column that
                    // is added or moved must be matched at the same position in the value list.
                    // NUM_COTIZACIONES takes the cbCantProv text here, while the update branch
                    // uses numCotizaciones. captProyObl, usarClasPres and clasPresSel are fields
                    // set by the chkProyObl, chkUsarClasPresCom and rbClas handlers, not values
                    // read from controls.
                    objFunciones.setInsertQuery("EMPRESA", "ID," + // Insertando en el registro correspondiente a la empresa en la BD de Contabilidad. 
                                                           "NUM_COTIZACIONES," +
                                                           "COTIZACIONES," +
                                                           "RUTA_DOCUMENTOS," +
                                                           "ALMACEN_SERVICIO," +
                                                           "ID_SERVICIO," +
                                                           "PRESUPUESTO_ACTIVO," +
                                                           "PRESUPUESTO_ANUAL," +
                                                           "FAMILIA_ACERO," +
                                                           "ACTIVAR_FECHA_SOLICITUD," +
                                                           "RUTA_DOCUMENTOS_COTIZACION," +
                                                           "IMPUESTOS_OMITIDOS_FACTURAR," +
                                                           "VERSION_SISTEMA," +
                                                           "PRESUPUESTO_PROYECTOS," +
                                                           "IGNORAR_PRESUPUESTO_PROYECTOS," +
                                                           "VINCULO_MOV_CLAS_PRES, " +
                                                           "VINCULO_MOV_CLAS_PRES_DOS, " +
                                                           "USAR_RANGO_DIAS_DOCS, " +
                                                           "DIAS_RANGO_DOCS, " +
                                                           "CAPTURA_PROYECTO_OBLIGATORIO,"+
                                                           "USAR_CLAS_PRES," +
                                                           "CLAS_PRES_SELECCIONADA," +
                                                           "ELIMINAR_REGISTRO_COTIZACION", idEcXmp + "," +
                                                           cantidadPro + "," +
                                                           cotizaciones + "," +
                                                           rutaDoc + "," +
                                                           cbAlmacen.SelectedValue.ToString() + "," +
                                                           idServicio.ToString() + "," +
                                                           activarPresupuesto + "," +
                                                           periodoPresMedida  + "," +
                                                           cbFamilia.SelectedValue.ToString() + "," + 
                                                           (chkEditFecSol.Checked ? 1 : 0) + ","+
                                                           rutaDocCot + "," + 
                                                           impOmitidosFac + "," +
                                                           version + "," +
                                                           activarPresProy + "," +
                                                           ignorarPresProy + "," +
                                                           vinculoMovClas1 + "," +
                                                           vinculoMovClas2 + "," +
                                                           chkUsarRangosDocs + "," + 
                                                           diasRangoDocs + "," +
                                                           captProyObl + "," + 
                                                           usarClasPres + "," +
                                                           clasPresSel + "," +
                                                           Convert.ToInt32(chkbEliminarCotizacion.Checked), conn);

                    // The issuer row gets CONTABILIDAD_ID 1 and stores the txtEmpresa text both as
                    // RAZON_SOCIAL and as ALIAS. This row is written only here; the update branch
                    // does not touch DATOS_EMISOR.
                    objFunciones.setInsertQuery("DATOS_EMISOR", "CONTABILIDAD_ID," + // Insertando en el registro correspondiente a la empresa en la BD de Contabilidad. 
                                                       "RAZON_SOCIAL," +
                                                       "RUTA_DIRECTORIO," +
                                                       "RUTA_LOGO," +
                                                       "ALIAS ", "1," +
                                                       "'" + comillas(txtEmpresa.Text) + "'," +
                                                       "'" + comillas(txtRutaEmpresa.Text) + "'," +
                                                       "'" + comillas(txtLogo.Text) + "'," +
                                                       "'" + comillas(txtEmpresa.Text) + "'", conn);

                }
                else // En caso de que si, hago un update al respectivo registro en Empresa.
                {
                    // The SET text is a series of name = value pairs joined by commas, with no
                    // trailing comma. It is applied to the row whose ID equals idConfiguracion.
                    String sqlSetFactBy = "NUM_COTIZACIONES = " + numCotizaciones + "," +
                                          "COTIZACIONES = " + cotizaciones + "," +
                                          "RUTA_DOCUMENTOS = " + rutaDoc + "," +
                                          "RUTA_DOCUMENTOS_COTIZACION = " + rutaDocCot + "," +
                                          "ALMACEN_SERVICIO = " + cbAlmacen.SelectedValue.ToString() + "," +
                                          "ID_SERVICIO = " + idServicio.ToString() + "," +
                                          "PRESUPUESTO_ANUAL = " + periodoPresMedida + "," +
                                          "PRESUPUESTO_ACTIVO = " + activarPresupuesto + "," +
                                          "PRESUPUESTO_PROYECTOS = " + activarPresProy + "," +
                                          "IGNORAR_PRESUPUESTO_PROYECTOS = " + ignorarPresProy + "," +
                                          "VINCULO_MOV_CLAS_PRES = " + vinculoMovClas1 + "," +
                                          "VINCULO_MOV_CLAS_PRES_DOS = " + vinculoMovClas2 + "," +
                                          "FAMILIA_ACERO = " + cbFamilia.SelectedValue.ToString() + "," +
                                          "ACTIVAR_FECHA_SOLICITUD = " + (chkEditFecSol.Checked ? 1 : 0) + ","+
                                          "IMPUESTOS_OMITIDOS_FACTURAR = " + impOmitidosFac + "," +
                                          "USAR_RANGO_DIAS_DOCS = " + chkUsarRangosDocs + "," + 
                                          "DIAS_RANGO_DOCS = " + diasRangoDocs + "," +
                                          "CAPTURA_PROYECTO_OBLIGATORIO = " + captProyObl + "," +
                                          "USAR_CLAS_PRES = " + usarClasPres + "," +
                                          "CLAS_PRES_SELECCIONADA = " + clasPresSel + "," +
                                          "ELIMINAR_REGISTRO_COTIZACION = " + Convert.ToInt32(chkbEliminarCotizacion.Checked);
                    // Devi hacer un update a la empresa.
                    objFunciones.setUpdateQuery("EMPRESA", sqlSetFactBy, "ID = " + idConfiguracion.ToString(), conn);
                }

                // Stores the label text and active flag of each configurable entry and report
                // field. When a field's checkbox is unchecked, modControles fills an empty label
                // with the field's default name, so an inactive field is saved with that name
                // rather than blank.
                objFunciones.setUpdateQuery(
                          "CONFIGURACION",
                          "CAMPO1_TAB_ENT = '" + comillas(txtCampoTE1.Text) + "'," +
                          "CAMPO2_TAB_ENT = '" + comillas(txtCampoTE2.Text) + "'," +
                          "CAMPO3_TAB_ENT = '" + comillas(txtCampoTE3.Text) + "'," +
                          "CAMPO1_INFORM = '" + comillas(txtCampoIE1.Text) + "'," +
                          "CAMPO2_INFORM = '" + comillas(txtCampoIE2.Text) + "'," +
                          "CAMPO3_INFORM = '" + comillas(txtCampoIE3.Text) + "'," +
                          "CAMPO4_INFORM = '" + comillas(txtCampoIE4.Text) + "'," +
                          "CAMPO_FO = '" + comillas(txtCampoFE.Text) + "'," +
                          "ACT_CAMPO1_TAB_ENT = " + Convert.ToInt32(chkActTE1.Checked) + "," +
                          "ACT_CAMPO2_TAB_ENT = " + Convert.ToInt32(chkActTE2.Checked) + "," +
                          "ACT_CAMPO3_TAB_ENT = " + Convert.ToInt32(chkActTE3.Checked) + "," +
                          "ACT_CAMPO1_INFORM = " + Convert.ToInt32(chkActIE1.Checked) + "," +
                          "ACT_CAMPO2_INFORM = " + Convert.ToInt32(chkActIE2.Checked) + "," +
                          "ACT_CAMPO3_INFORM = " + Convert.ToInt32(chkActIE3.Checked) + "," +
                          "ACT_CAMPO4_INFORM = " + Convert.ToInt32(chkActIE4.Checked) + "," +
                          "ACT_CAMPO_FO = " + Convert.ToInt32(chkActFE.Checked),
                          "", conn);

                // The chosen interval is turned into seconds by exact text match. For example, 15
                // min gives 900, which the multiplication below turns into 900000.
                if (cbTiempo.Text == "5 min")
                {
                    tiempo = 300; 
                }
                if (cbTiempo.Text == "15 min")
                {
                    tiempo = 900;
                }
                if (cbTiempo.Text == "30 min")
                {
                    tiempo = 1800;
                }
                if (cbTiempo.Text == "60 min")
                {
                    tiempo = 3600;
                }

                // refreshAut and avisoAct are taken from the checkboxes and handed to
                // objFuncionesConexionSQL. activarRefresh and activarAviso read them back through
                // getRefresh and getAviso.
                refreshAut = chkRefresh.Checked;
                avisoAct = chkAviso.Checked;
                // Seconds become milliseconds, so 3600 for 60 min becomes 3600000. TIEMPO is saved
                // even when chkRefresh is unchecked.
                tiempo = tiempo * 1000;
                //Almacenar en la variable el valor de tiempo 

                objFuncionesConexionSQL.setParametrosRefresh(refreshAut);
                objFuncionesConexionSQL.setParametrosAviso(avisoAct);

                // The condition argument is empty here, just as it is for CONFIGURACION and both
                // CONTPAQ updates.
                objFunciones.setUpdateQuery(
                    "TIEMPO_CAJA",
                    "TIEMPO = " + tiempo,
                    "",
                    conn);

                // CONTPAQ is updated in two statements. The first writes the txtEmpresa text to
                // RUTA_Contpaq and the txtLogo text to RUTA_DOCUMENTOS. The second writes txtLogo
                // to RUTA_Compac and txtRutaEmpresa to EMPRESA. These are the same text boxes that
                // feed DATOS_EMISOR.
                objFunciones.setUpdateQuery("CONTPAQ", "RUTA_Contpaq = '" + comillas(txtEmpresa.Text)
                    + "', RUTA_DOCUMENTOS = '" + comillas(txtLogo.Text) + "'",
                    "", conn);

                 objFunciones.setUpdateQuery("CONTPAQ", "RUTA_Compac = '" + comillas(txtLogo.Text)
                     + "', EMPRESA = '" + comillas(txtRutaEmpresa.Text) + "'",
                     "", conn);

                // Runs before the main connection is closed, so two connections to the same
                // database are open while the address is written.
                GuardarDireccionEmpresa(); 

                objFuncionesConexionSQL.doCerrarConexionSQL(conn);

                // modConfig records that a save finished in this form instance. It is set only
                // after every statement above has been issued.
                modConfig = true;
                // Y por último mando un mensaje de confirmación.
                MessageBox.Show("Configuración Guardada", "Presupuestos", MessageBoxButtons.OK, MessageBoxIcon.Information);                
            }
        }

        /// <summary>
        /// Replaces the issuer address on a connection of its own, which it opens and closes
        /// itself. setDeleteQuery is called on DIRECCION_EMISOR with an empty condition, and one
        /// row with CONTABILIDAD_ID 1 is then inserted from the address text boxes.
        /// </summary>
        private void GuardarDireccionEmpresa()
        {
            SqlConnection conn = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            
            objFunciones.setDeleteQuery("DIRECCION_EMISOR", "", conn); 
            
            // The RFC comes from txtRFCA, which btnBuscarD_Click does not fill, so it holds
            // whatever was typed or loaded into it.
            objFunciones.setInsertQuery("DIRECCION_EMISOR",
               "CONTABILIDAD_ID, " +
               "CALLE, " +
               "CODIGO_POSTAL, " +
               "MUNICIPIO, " +
               "ESTADO, " +
               "PAIS, " +
               "RFC", "1," +
               "'" + comillas(txtDireccionA.Text) + "'," +
               "'" + comillas(txtCPA.Text) + "'," +
               "'" + comillas(txtCuidadA.Text) + "'," +
               "'" + comillas(txtEstadoA.Text) + "'," +
               "'" + comillas(txtPaisA.Text) + "'," +
               "'" + comillas(txtRFCA.Text) + "'"
               , conn);

            objFuncionesConexionSQL.doCerrarConexionSQL(conn); 
            
        }

        private void tsbCerrarOtrasConfig_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnBuscarRutaDocumentos_Click(object sender, EventArgs e)
        {
            // Asigno un FolderBrowserDialog a una variable.
            FolderBrowserDialog folderDialog = new FolderBrowserDialog();

            // The path is copied only on OK. Cancelling leaves the current text unchanged.
            if (folderDialog.ShowDialog() == DialogResult.OK)
            {
                txtRutaDocumentos.Text = folderDialog.SelectedPath;                
            }
        }

        /// <summary>
        /// While the general budget is checked, this enables the period radio buttons, the family
        /// combo and the ignore-budget option. The ignore option stays enabled as long as either
        /// budget checkbox is checked. It is disabled only when project budget is also off, and it
        /// is cleared only when both are off.
        /// </summary>
        private void chkActPresupuesto_CheckedChanged(object sender, EventArgs e)
        {
            // Si activo el presupuesto, activo la parte de periodo.
            if (chkActPresupuesto.Checked == true)
            {
                rbPresMensual.Enabled = true;
                rbPresAnual.Enabled = true;
                cbFamilia.Enabled = true;
                chkIgnPres.Enabled = true;

                // With both budgets on, the shared classification option is cleared and disabled.
                // chkActPresProy_CheckedChanged applies the same rule from the project side.
                if (chkActPresProy.Checked == true)
                {
                    chkUsarClasPresCom.Checked = false;
                    chkUsarClasPresCom.Enabled = false; 
                }

            } // Si no lo quito (pongo todo en su estado falso).
            else
            {
                rbPresMensual.Enabled = false;
                rbPresAnual.Enabled = false;
                cbFamilia.Enabled = false;
                
                if (chkActPresProy.Checked == false)
                {
                    chkIgnPres.Enabled = false;
                }
                
                // chkActPresupuesto is already unchecked in this branch, so this test depends only
                // on chkActPresProy.
                if (chkActPresupuesto.Checked == false && chkActPresProy.Checked == false)
                {
                    chkIgnPres.Checked = false;
                }

                // With general budget off and project budget on, the shared classification option
                // becomes available again.
                if (chkActPresProy.Checked == true)
                {
                    chkUsarClasPresCom.Enabled = true;
                }
                
            }
        }

        /// <summary>
        /// Opens the fiscal address dialog for the current empresa. Street, postal code, city,
        /// state and country are copied only when AceptarDir is "1", and the RFC box is left as it
        /// was.
        /// </summary>
        private void btnBuscarD_Click(object sender, EventArgs e)
        {
            frmDireccionFiscal frmDir = new frmDireccionFiscal();
            frmDir.empresaDF = empresa;
            frmDir.ShowDialog();
            
            if (frmDir.AceptarDir.Equals("1"))
            {
                txtDireccionA.Text = frmDir.direccionA;
                txtCPA.Text = frmDir.CPA;
                txtCuidadA.Text = frmDir.ciudadA;
                txtEstadoA.Text = frmDir.estadoA;
                txtPaisA.Text = frmDir.paisA;        
            }
        }

        /// <summary>
        /// Runs on every state change of the button, checked or unchecked, and assigns the same
        /// value either way.
        /// </summary>
        private void rbOrdenCompra_CheckedChanged(object sender, EventArgs e)
        {
            configuracionOrdenCompra = "ORDEN_COMPRA";
        }

        private void rbMovimiento_CheckedChanged(object sender, EventArgs e)
        {
            configuracionOrdenCompra = "MOVIMIENTO";
        }

        /// <summary>
        /// Picks the company folder into txtRutaEmpresa. The save writes that text to
        /// DATOS_EMISOR.RUTA_DIRECTORIO and CONTPAQ.EMPRESA.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderDialog = new FolderBrowserDialog();

            if (folderDialog.ShowDialog() == DialogResult.OK)
                txtRutaEmpresa.Text = folderDialog.SelectedPath;
        }
                
        /// <summary>
        /// Closes the form in the same way as the toolbar close button, without saving.
        /// </summary>
        private void tsmiCerrar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Unlike the order-type handlers, these assign only when their own button becomes checked.
        /// The unchecking event of the other button therefore leaves periodoPresupuesto alone.
        /// </summary>
        private void rbtnAnual_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnAnual.Checked == true)
            {
                periodoPresupuesto = "Anual"; 
            }
        }

        private void rbtnMensual_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnMensual.Checked == true)
            {
                periodoPresupuesto = "Mensual";
            }       
        }

        private void btnBucSer_Click(object sender, EventArgs e)
        {
            // Opens the paged lookup for Servicios. On OK, the chosen id goes to idServicio, which
            // the save writes to ID_SERVICIO, and the code and name are shown. Dispose is called
            // because a form shown with ShowDialog is not disposed when it closes.
            frmConsultaPaginado frmCon = new frmConsultaPaginado(empresa, "Servicios", 1, true);
            if (frmCon.ShowDialog() == DialogResult.OK)
            {
                idServicio = frmCon.getId();
                txtCodGen.Text = frmCon.getCodigo();
                txtNomGen.Text = frmCon.getNombre();                
            }
            frmCon.Dispose();
        }

        private void btnBuscarRutDocCot_Click(object sender, EventArgs e)
        {
            // Asigno un FolderBrowserDialog a una variable.
            FolderBrowserDialog folderDialog = new FolderBrowserDialog();

            if (folderDialog.ShowDialog() == DialogResult.OK)
            {
                txtRutaDocCot.Text = folderDialog.SelectedPath;
            }
        }

        /// <summary>
        /// Enables the label box while its checkbox is checked. When the checkbox is unchecked, a
        /// blank or whitespace-only label is replaced by the given default before the box is
        /// disabled; a non-blank label is kept. For example, unchecking chkActTE1 while txtCampoTE1
        /// is empty sets it to Campo Tab. Ent. 1.
        /// </summary>
        private void modControles(CheckBox chk, TextBox txt , String texto )
        {
            if (chk.Checked == true)
            {
                txt.Enabled = true; 
            }
            else
            {
                if (txt.Text.Trim().Equals(""))
                {
                    txt.Text = texto; 
                }
                
                txt.Enabled = false; 
            }
        }
        private void chkActTE1_CheckedChanged(object sender, EventArgs e)
        {
            modControles(chkActTE1, txtCampoTE1,"Campo Tab. Ent. 1" );
        }

        /// <summary>
        /// Mirrors chkActPresupuesto_CheckedChanged from the project side. Turning project budget
        /// on enables the ignore and mandatory-project options. It makes the shared classification
        /// option available only if general budget is off.
        /// </summary>
        private void chkActPresProy_CheckedChanged(object sender, EventArgs e)
        {
            if (chkActPresProy.Checked == true)
            {
                chkIgnPres.Enabled = true;
                chkProyObl.Enabled = true; 

                if (chkActPresupuesto.Checked == true)
                {
                    chkUsarClasPresCom.Checked = false;
                    chkUsarClasPresCom.Enabled = false;
                }
                else
                {
                    chkUsarClasPresCom.Enabled = true;
                }
            }
            else
            {
                // Turning project budget off clears and disables the shared classification and
                // checks rbClas1. If rbClas1 was not already checked, its handler then sets
                // clasPresSel to 1.
                chkUsarClasPresCom.Checked = false;
                chkUsarClasPresCom.Enabled = false;
                rbClas1.Checked = true; 

                // cbFamilia stays enabled only if general budget is still on.
                if (chkActPresupuesto.Checked == false)
                {
                    chkIgnPres.Enabled = false;
                    chkProyObl.Enabled = false;
                    cbFamilia.Enabled = false;
                }
                else
                {
                    cbFamilia.Enabled = true;
                }

                // chkActPresProy is already unchecked here, so the ignore and mandatory-project
                // checks are cleared exactly when general budget is also off. Clearing chkProyObl
                // resets captProyObl to 0 through its handler.
                if (chkActPresProy.Checked == false && chkActPresupuesto.Checked == false)
                {
                    chkIgnPres.Checked = false;
                    chkProyObl.Checked = false;
                }
            }
        }

        /// <summary>
        /// Sets clasPresSel on any state change of the button, checked or unchecked. The save
        /// writes the value to CLAS_PRES_SELECCIONADA.
        /// </summary>
        private void rbClas1_CheckedChanged(object sender, EventArgs e)
        {
            clasPresSel = 1;
        }

        private void rbClas2_CheckedChanged(object sender, EventArgs e)
        {
            clasPresSel = 2;
        }

        private void cbFamilia_SelectionChangeCommitted(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// usarClasPres mirrors this checkbox as 1 or 0 for USAR_CLAS_PRES. The two classification
        /// radio buttons are usable only while it is checked.
        /// </summary>
        private void chkUsarClasPresCom_CheckedChanged_1(object sender, EventArgs e)
        {
            if (chkUsarClasPresCom.Checked == true)
            {
                usarClasPres = 1;
                rbClas1.Enabled = true;
                rbClas2.Enabled = true;
            }
            else
            {
                usarClasPres = 0;
                rbClas1.Enabled = false;
                rbClas2.Enabled = false; 
            }
        }

        /// <summary>
        /// captProyObl holds this checkbox as 1 or 0. The save writes the field, not the checkbox,
        /// to CAPTURA_PROYECTO_OBLIGATORIO.
        /// </summary>
        private void chkProyObl_CheckedChanged(object sender, EventArgs e)
        {
            if (chkProyObl.Checked == true)
            {
                captProyObl = 1; 
            }
            else
            {
                captProyObl = 0;
            }
        }

        /// <summary>
        /// ranDiasDocs is refreshed from the spinner whenever the checkbox changes, but the save
        /// reads nudRanDiaDocs directly. The spinner can be edited only while the range is in use.
        /// </summary>
        private void chkRangoDocs_CheckedChanged(object sender, EventArgs e)
        {
            ranDiasDocs = Convert.ToInt32(nudRanDiaDocs.Value);

            if (chkRangoDocs.Checked == true)
            {
                nudRanDiaDocs.Enabled = true;
            }
            else
            {
                nudRanDiaDocs.Enabled = false;
            }
        }

        private void chkActTE2_CheckedChanged(object sender, EventArgs e)
        {
            modControles(chkActTE2, txtCampoTE2, "Campo Tab. Ent. 2");
        }

        private void chkActTE3_CheckedChanged(object sender, EventArgs e)
        {
            modControles(chkActTE3, txtCampoTE3, "Campo Tab. Ent. 3");
        }

        private void chkActIE1_CheckedChanged(object sender, EventArgs e)
        {
            modControles(chkActIE1, txtCampoIE1, "Campo Informe Ent. 1");
        }

        private void chkActIE2_CheckedChanged(object sender, EventArgs e)
        {
            modControles(chkActIE2, txtCampoIE2, "Campo Informe Ent. 2");
        }

        private void chkActIE3_CheckedChanged(object sender, EventArgs e)
        {
            modControles(chkActIE3, txtCampoIE3, "Campo Informe Ent. 3");
        }

        private void chkActIE4_CheckedChanged(object sender, EventArgs e)
        {
            modControles(chkActIE4, txtCampoIE4, "Campo Informe Ent. 4");
        }

        private void chkActFE_CheckedChanged(object sender, EventArgs e)
        {
            modControles(chkActFE, txtCampoFE, "Campo Inf. Entradas (Campo Fijo)");
        }


        /// <summary>
        /// The interval combo can be edited only while auto refresh is checked. The save still
        /// reads its text either way.
        /// </summary>
        private void chkRefresh_CheckedChanged(object sender, EventArgs e)
        {
            if (chkRefresh.Checked == true)
            {
                cbTiempo.Enabled = true; 
            }
            else
            {
                cbTiempo.Enabled = false; 
            }
        }

        /// <summary>
        /// Doubles every single quote so the text can sit inside a SQL string literal. j counts the
        /// quotes already inserted, because each insertion shifts later characters one place right.
        /// For a'b'c, the quote at index 1 is doubled at 1, giving a''b'c; the quote at input index
        /// 3 is doubled at 3 + 1 = 4, giving a''b''c. Text without quotes comes back unchanged, and
        /// a null argument throws at texto.Length.
        /// </summary>
        private string comillas(string texto)
        {
            string textoFin = texto;
            int j = 0; 
            for (int i = 0; i <= texto.Length - 1; i++)
            {
                if (texto[i].Equals('\''))
                {
                    textoFin = textoFin.Insert(i + j, "'");
                    j++;
                }
            }
            return textoFin; 
        }

        /// <summary>
        /// Reads the auto refresh flag through getRefresh and shows it on chkRefresh, but only when
        /// Presupuestos.ini exists beside the executable. Otherwise refreshAut and the checkbox
        /// keep their current values.
        /// </summary>
        private void activarRefresh()
        {
            string path = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "/" + "Presupuestos.ini";
            if (File.Exists(path))
            {
                refreshAut = objFuncionesConexionSQL.getRefresh();
                chkRefresh.Checked = refreshAut;
            }
        }
        /// <summary>
        /// Follows the same pattern as activarRefresh for the notice flag, using getAviso and
        /// chkAviso.
        /// </summary>
        private void activarAviso()
        {
            string path = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "/" + "Presupuestos.ini";
            if (File.Exists(path))
            {
                avisoAct = objFuncionesConexionSQL.getAviso();
                chkAviso.Checked = avisoAct;
            }
        }

        /// <summary>
        /// On an explicit dispose, releases the components container created by the designer, then
        /// lets Form dispose everything else.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
