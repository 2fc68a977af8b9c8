/*
 * Fills the other-settings form from the database and handles a few of its control events.
 * consultarConfiguracion reads one row of TBL_CONFIGURACION by column position into checkboxes,
 * radio buttons, combo boxes and the form fields idConfiguracion, numCotizaciones, tiempo,
 * idServicio, captProyObl, usarClasPres and clasPresSel. It then looks up the general
 * classification, the company paths and name, the treasury account labels and a saved
 * '|'-separated checked state. consutarCamposExtras loads the names and active states of the extra
 * fields. Both take an already open connection and run their commands one after another on it,
 * closing each reader before the next command.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
using Sistema_Presupuesto.src;

namespace Sistema_Presupuesto
{
    public partial class frmOtrasConfiguraciones : Form
    {
        /// <summary>
        /// Columns are read by ordinal, so the column order of TBL_CONFIGURACION must match these
        /// indexes. Columns 0, 5, 7, 8, 11, 12, 13, 17 and 29 are read with no IsDBNull check and
        /// throw if NULL. The other columns fall back to a default when NULL.
        /// </summary>
        private void consultarConfiguracion(SqlConnection conexion)
        {
            string query = "SELECT TOP 1 * FROM TBL_CONFIGURACION";
            SqlCommand sentencia = new SqlCommand(query, conexion);
            SqlDataReader registro = sentencia.ExecuteReader();
            if (registro.Read())
            {
                chkbEliminarCotizacion.Checked = registro.GetBoolean(29);
                idConfiguracion = registro.GetInt32(0);

                //Tipo de presupuesto 
                if (!registro.IsDBNull(1))
                {
                    // A NULL type and the value "M" both select monthly. Any other non-null value
                    // selects annual.
                    if (registro.GetString(1).Equals("M"))
                    {
                        rbPresMensual.Checked = true;
                    }
                    else
                    {
                        rbPresAnual.Checked = true;
                    }
                }
                else
                {
                    rbPresMensual.Checked = true;
                }

                // The quote count is kept in numCotizaciones and also shown as text in cbCantProv.
                numCotizaciones = registro.GetInt32(5);
                cbCantProv.Text = numCotizaciones.ToString();

                chkCotizaciones.Checked = registro.GetBoolean(7); //Activada el envio de solicitudes de cotizaciones
                //Tiempo para actualizar las solicitudes de cotizaciones entrantes
                if (registro.GetDecimal(8) == 300000)
                {
                    tiempo = 300000;
                    cbTiempo.Text = "5 min";
                }
                if (registro.GetDecimal(8) == 900000)
                {
                    tiempo = 900000;
                    cbTiempo.Text = "15 min";
                }
                if (registro.GetDecimal(8) == 1800000)
                {
                    tiempo = 1800000;
                    cbTiempo.Text = "30 min";
                }
                if (registro.GetDecimal(8) == 3600000)
                {
                    tiempo = 3600000;
                    cbTiempo.Text = "60 min";
                }

                // A blank or whitespace-only path leaves the text box unchanged. The same rule
                // applies to column 17 below.
                if (registro.GetString(11).Trim().Length > 0)
                {
                    txtRutaDocumentos.Text = registro.GetString(11).ToString();
                }

                cbAlmacen.SelectedValue = registro.GetString(12);

                // idServicio is used at the end of this row's processing to look up the general
                // classification code and name. A value of 0 skips that lookup.
                idServicio = registro.GetInt32(13);

                // A zero flag also disables the budget-type radios and the family combo. A
                // non-zero flag checks the box but does not re-enable them. A NULL flag unchecks
                // it without disabling anything, which leaves cbFamilia to the combined check
                // further down.
                if (!registro.IsDBNull(14))
                {
                    if (registro.GetInt32(14) == 0)
                    {
                        chkActPresupuesto.Checked = false;
                        rbPresMensual.Enabled = false;
                        rbPresAnual.Enabled = false;
                        cbFamilia.Enabled = false;
                    }
                    else
                    {
                        chkActPresupuesto.Checked = true;
                    }
                }
                else
                {
                    chkActPresupuesto.Checked = false;
                }

                if (!registro.IsDBNull(15))
                {
                    cbFamilia.SelectedValue = registro.GetInt32(15);
                }
                else
                {
                    // The fallback selects the first family, so cbFamilia must already hold at
                    // least one item or this assignment throws.
                    cbFamilia.SelectedIndex = 0;
                }

                if (!registro.IsDBNull(16))
                {
                    // Any non-zero value counts as enabled.
                    chkEditFecSol.Checked = registro.GetInt32(16) == 0 ? false : true;
                }

                if (registro.GetString(17).Trim().Length > 0)
                {
                    txtRutaDocCot.Text = registro.GetString(17).ToString();
                }

                // Project budget on or off also decides whether the mandatory-project checkbox can
                // be used.
                if (!registro.IsDBNull(20))
                {
                    if (registro.GetInt32(20) == 0)
                    {
                        chkActPresProy.Checked = false;
                        chkProyObl.Enabled = false;
                    }
                    else
                    {
                        chkActPresProy.Checked = true;
                        chkProyObl.Enabled = true;
                    }
                }
                else
                {
                    chkActPresProy.Checked = false;
                    chkProyObl.Enabled = false;
                }

                // Columns 21 to 23 are integer flags: non-zero checks the box, while zero or NULL
                // unchecks it.
                if (!registro.IsDBNull(21))
                {
                    if (registro.GetInt32(21) == 0)
                    {
                        chkIgnPres.Checked = false;
                    }
                    else
                    {
                        chkIgnPres.Checked = true;
                    }
                }
                else
                {
                    chkIgnPres.Checked = false;
                }

                if (!registro.IsDBNull(22))
                {
                    if (registro.GetInt32(22) == 0)
                    {
                        chkActClas1.Checked = false;
                    }
                    else
                    {
                        chkActClas1.Checked = true;
                    }
                }
                else
                {
                    chkActClas1.Checked = false;
                }

                if (!registro.IsDBNull(23))
                {
                    if (registro.GetInt32(23) == 0)
                    {
                        chkActClas2.Checked = false;
                    }
                    else
                    {
                        chkActClas2.Checked = true;
                    }
                }
                else
                {
                    chkActClas2.Checked = false;
                }

                // With the date range off, the day-count input is disabled. Turning it on here
                // does not re-enable the input.
                if (!registro.IsDBNull(24))
                {
                    if (registro.GetInt32(24) == 0)
                    {
                        chkRangoDocs.Checked = false;
                        nudRanDiaDocs.Enabled = false;
                    }
                    else
                    {
                        chkRangoDocs.Checked = true;
                    }
                }
                else
                {
                    chkRangoDocs.Checked = false;
                    nudRanDiaDocs.Enabled = false;
                }

                // Zero and NULL both show as 1 day, e.g. 0 becomes 1 and 7 stays 7. NumericUpDown
                // throws if the value falls outside its Minimum and Maximum.
                if (!registro.IsDBNull(25))
                {
                    if (registro.GetInt32(25) == 0)
                    {
                        nudRanDiaDocs.Value = 1;
                    }
                    else
                    {
                        nudRanDiaDocs.Value = registro.GetInt32(25);
                    }
                }
                else
                {
                    nudRanDiaDocs.Value = 1;
                }

                // captProyObl and usarClasPres are set to 1 only when their column is non-zero.
                // Zero or NULL leaves the field and checkbox as they were.
                if (!registro.IsDBNull(26))
                {
                    if (registro.GetInt32(26) != 0)
                    {
                        captProyObl = 1;
                        chkProyObl.Checked = true;
                    }
                }


                if (!registro.IsDBNull(27))
                {
                    if (registro.GetInt32(27) != 0)
                    {
                        usarClasPres = 1;
                        chkUsarClasPresCom.Checked = true;
                    }
                }

                if (!registro.IsDBNull(28))
                {
                    clasPresSel = registro.GetInt32(28);
                    // A value of 1 selects classification 1, and any other non-null value selects
                    // classification 2. NULL leaves both radios untouched.
                    if (clasPresSel == 1)
                    {
                        rbClas1.Checked = true;
                    }
                    else
                    {
                        rbClas2.Checked = true;
                    }
                }

                // Runs after both budget flags are loaded, so the family combo ends up disabled
                // whenever neither budget kind is active, including the NULL column-14 case.
                if (!chkActPresProy.Checked && !chkActPresupuesto.Checked)
                {
                    cbFamilia.Enabled = false;
                }

                //Obteniendo codigo y descripion de clasificacion general
                if (idServicio != 0)
                {
                    // The configuration reader must be closed before another command runs on the
                    // same connection, since a SqlConnection without multiple active result sets
                    // allows only one open reader.
                    if (!registro.IsClosed)
                    {
                        registro.Close();
                    }
                    // idServicio is an int, so the concatenated text is a plain number. GetString
                    // requires both TBL_GENERAL columns to be non-null strings.
                    SqlCommand sentencia2 = new SqlCommand("select CodigoGeneral, NombreGeneral FROM TBL_GENERAL where CodigoGeneral = " + idServicio.ToString(), conexion);
                    SqlDataReader registro2 = sentencia2.ExecuteReader();
                    if (registro2.Read())
                    {
                        txtCodGen.Text = registro2.GetString(0);
                        txtNomGen.Text = registro2.GetString(1);
                    }
                    registro2.Close();
                }
            }
            else
            {
                // With no configuration row, monthly is shown as the default and the budget-type
                // and family controls are disabled.
                rbPresMensual.Checked = true;
                rbPresMensual.Enabled = false;
                rbPresAnual.Enabled = false;
                cbFamilia.Enabled = false;
            }
            // The reader may already be closed by the classification lookup above, so it is closed
            // only if still open.
            if (!registro.IsClosed)
            {
                registro.Close();
            }


            //Obteniendo rutas srvidor y nombre empresa
            query = "SELECT ruta_empresa, ruta_servidor, c_razon_social FROM TBL_EMPRESA";
            // The first three columns of the first company row fill txtLogo, txtRutaEmpresa and
            // txtEmpresa in that order. A NULL in any of them throws in GetString.
            sentencia = new SqlCommand(query, conexion);
            registro = sentencia.ExecuteReader();
            if (registro.Read())
            {
                txtLogo.Text = registro.GetString(0);
                txtRutaEmpresa.Text = registro.GetString(1);
                txtEmpresa.Text = registro.GetString(2);
            }
            registro.Close();

            //Obtenindo los impuestos y retenciones para utilizarlos como check
            DataTable tablaTesoreria = objFunciones.getSelectQueryBusquedaGrid("TBL_TESORERIA", "top 1 c_Tesoreria_Cuenta1_Valor, c_Tesoreria_Cuenta2_Valor, c_Tesoreria_Cuenta3_Valor, c_Tesoreria_Cuenta4_Valor, c_Tesoreria_Cuenta5_Valor, c_Cuenta1_Valor, c_Cuenta2_Valor, c_Cuenta3_Valor, c_Cuenta4_Valor, c_Cuenta5_Valor", "order by id_tesoreria desc", conexion);
            // Only the newest treasury row is used, by id_tesoreria descending. The first five
            // values become the labels of chkImp1 to chkImp3 and chkRet1 to chkRet2, and the last
            // five the labels of chkDesc1 to chkDesc5. A null or empty result leaves the labels as
            // they were.
            if (tablaTesoreria != null && tablaTesoreria.Rows.Count > 0)
            {
                chkImp1.Text = tablaTesoreria.Rows[0][0].ToString().Trim();
                chkImp2.Text = tablaTesoreria.Rows[0][1].ToString().Trim();
                chkImp3.Text = tablaTesoreria.Rows[0][2].ToString().Trim();
                chkRet1.Text = tablaTesoreria.Rows[0][3].ToString().Trim();
                chkRet2.Text = tablaTesoreria.Rows[0][4].ToString().Trim();
                chkDesc1.Text = tablaTesoreria.Rows[0][5].ToString().Trim();
                chkDesc2.Text = tablaTesoreria.Rows[0][6].ToString().Trim();
                chkDesc3.Text = tablaTesoreria.Rows[0][7].ToString().Trim();
                chkDesc4.Text = tablaTesoreria.Rows[0][8].ToString().Trim();
                chkDesc5.Text = tablaTesoreria.Rows[0][9].ToString().Trim();
            }



            // The saved value holds one state per checkbox, separated by '|', in the same order as
            // the labels above. Only the exact text "Marcado" checks a box, e.g.
            // "Marcado|x|Marcado|..." checks chkImp1 and chkImp3 and unchecks chkImp2. The string
            // needs at least ten parts or the indexing throws.
            string dataTree = objFunciones.getSelectQueryString("TBL_CONFIG_VENTANAS", "valor", "where nom_ventana = 'frmConfiguracion'", conexion);
            if (dataTree != null && !dataTree.Equals(""))
            {
                string[] divicion = dataTree.Split('|');
                chkImp1.Checked = divicion[0].Equals("Marcado") ? true : false;
                chkImp2.Checked = divicion[1].Equals("Marcado") ? true : false;
                chkImp3.Checked = divicion[2].Equals("Marcado") ? true : false;
                chkRet1.Checked = divicion[3].Equals("Marcado") ? true : false;
                chkRet2.Checked = divicion[4].Equals("Marcado") ? true : false;
                chkDesc1.Checked = divicion[5].Equals("Marcado") ? true : false;
                chkDesc2.Checked = divicion[6].Equals("Marcado") ? true : false;
                chkDesc3.Checked = divicion[7].Equals("Marcado") ? true : false;
                chkDesc4.Checked = divicion[8].Equals("Marcado") ? true : false;
                chkDesc5.Checked = divicion[9].Equals("Marcado") ? true : false;
            }
        }

        /// <summary>
        /// Reads the newest TBL_CAMPOS_EXTRAS row, by id_camposextras descending, where columns
        /// come in pairs of field name and state. Each name goes into its text box. A state of
        /// exactly "Marcado" checks the matching activation box, and any other state disables the
        /// text box. Neither path unchecks a box or re-enables a text box, so this expects controls
        /// in their designer state. A null or empty result leaves every control untouched.
        /// </summary>
        private void consutarCamposExtras(SqlConnection conexion)
        {
            //Obteniendo nombre de campos extras
            DataTable tablaCamposExtras = objFunciones.getSelectQueryBusquedaGrid("TBL_CAMPOS_EXTRAS", "c_te_campo1, t_te_campo1, c_te_campo2, t_te_campo2, c_te_campo3, t_te_campo3, c_ie_campo1, t_ie_campo1, c_ie_campo2, t_ie_campo2, c_ie_campo3, t_ie_campo3, c_ie_campo4, t_ie_campo4, c_fe_campo1, t_fe_campo1", "order by id_camposextras desc", conexion);
            if (tablaCamposExtras != null && tablaCamposExtras.Rows.Count > 0)
            {
                txtCampoTE1.Text = tablaCamposExtras.Rows[0][0].ToString();
                if (tablaCamposExtras.Rows[0][1].ToString().Equals("Marcado"))
                {
                    chkActTE1.Checked = true;
                }
                else
                {
                    txtCampoTE1.Enabled = false;
                }

                txtCampoTE2.Text = tablaCamposExtras.Rows[0][2].ToString();
                if (tablaCamposExtras.Rows[0][3].ToString().Equals("Marcado"))
                {
                    chkActTE2.Checked = true;
                }
                else
                {
                    txtCampoTE2.Enabled = false;
                }

                txtCampoTE3.Text = tablaCamposExtras.Rows[0][4].ToString();
                if (tablaCamposExtras.Rows[0][5].ToString().Equals("Marcado"))
                {
                    chkActTE3.Checked = true;
                }
                else
                {
                    txtCampoTE3.Enabled = false;
                }

                txtCampoIE1.Text = tablaCamposExtras.Rows[0][6].ToString();
                if (tablaCamposExtras.Rows[0][7].ToString().Equals("Marcado"))
                {
                    chkActIE1.Checked = true;
                }
                else
                {
                    txtCampoIE1.Enabled = false;
                }

                txtCampoIE2.Text = tablaCamposExtras.Rows[0][8].ToString();
                if (tablaCamposExtras.Rows[0][9].ToString().Equals("Marcado"))
                {
                    chkActIE2.Checked = true;
                }
                else
                {
                    txtCampoIE2.Enabled = false;
                }

                txtCampoIE3.Text = tablaCamposExtras.Rows[0][10].ToString();
                if (tablaCamposExtras.Rows[0][11].ToString().Equals("Marcado"))
                {
                    chkActIE3.Checked = true;
                }
                else
                {
                    txtCampoIE3.Enabled = false;
                }

                txtCampoIE4.Text = tablaCamposExtras.Rows[0][12].ToString();
                if (tablaCamposExtras.Rows[0][13].ToString().Equals("Marcado"))
                {
                    chkActIE4.Checked = true;
                }
                else
                {
                    txtCampoIE4.Enabled = false;
                }

                txtCampoFE.Text = tablaCamposExtras.Rows[0][14].ToString();
                if (tablaCamposExtras.Rows[0][15].ToString().Equals("Marcado"))
                {
                    chkActFE.Checked = true;
                }
                else
                {
                    txtCampoFE.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Acts only when rbtnIlimitado becomes checked. It sets tipoPresupuesto to a fixed code,
        /// clears the maximum amount and disables every limit input. Unchecking it does not
        /// re-enable those inputs here.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnIlimitado.Checked)
            {
                tipoPresupuesto = "1111";
                txtCantidadMaxima.Text = "";
                txtCantidadMaxima.Enabled = false;
                chkPorCompra.Enabled = false;
                chkPorPresupuesto.Enabled = false;
                rbtnMonto.Enabled = false;
                rbtnPorcentaje.Enabled = false;
            }
        }

        /// <summary>
        /// Enables the amount input and disables the percentage input without checking
        /// rbtnMonto.Checked, so it also runs when rbtnMonto is being unchecked.
        /// </summary>
        private void rbtnMonto_CheckedChanged(object sender, EventArgs e)
        {
            txtCantidadMaxima.Enabled = true;
            txtPorcentajeMaximo.Enabled = false;
        }

        /// <summary>
        /// Mirror of the amount handler: enables the percentage input and disables the amount input
        /// whenever the percentage radio's state changes.
        /// </summary>
        private void rbtnPorcentaje_CheckedChanged(object sender, EventArgs e)
        {
            txtCantidadMaxima.Enabled = false;
            txtPorcentajeMaximo.Enabled = true;
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            OpenFileDialog buscador = new OpenFileDialog();
            // Only .png files are offered. The chosen path is stored in txtLogo and the file is
            // not opened here.
            buscador.Filter = "(Imagenes png) | *.png";
            buscador.Title = "Selecciona una imagen";
            if (buscador.ShowDialog() == DialogResult.OK)
            {
                txtLogo.Text = buscador.FileName;
            }
        }
    }
}
