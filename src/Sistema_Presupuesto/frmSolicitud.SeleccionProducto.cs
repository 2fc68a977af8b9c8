/*
 * Loads lookup data from the accounting database into the request form's combo boxes and switches
 * the product-entry controls to match the current choice. Choosing a type in cbTipo calls
 * cargarProductos, which fills cbProducto from per-type cached tables. Choosing a product then
 * loads its units into cmbUm, narrowed through umPendiente against dtTempMovPres when the project
 * already has movements. The cbCargado flag is shared by these steps: it is set false while combos
 * are rebound so the selection handlers ignore the changes they trigger. Most helpers open their
 * own connection and close it before returning; the rest clear, enable or check permissions.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Data.SqlClient;
using System.Data;
using System.Diagnostics;
using System.Collections.Generic;
using String = System.String;
using System.Collections;

namespace Sistema_Presupuesto
{
    public partial class frmSolicitud : Form
    {
        /// <summary>
        /// Fills the buyer combo from VAL_CUENTAS_EGRESOS rows with NO_SOL_COMP=1, showing the
        /// upper-cased key plus the first 15 characters of the upper-cased name. It uses the
        /// caller's connection and does not close it.
        /// </summary>
        private void cargarCompradores(SqlConnection conCC) {
            ///Agregar compradores
            DataTable dtCompradores = objFunciones.getSelectQueryBusquedaGrid(
            "VAL_CUENTAS_EGRESOS", "CUENTA, UPPER(CLAVE)+' '+ UPPER(LEFT(NOMBRE, 15)) AS NOMBRE", "NO_SOL_COMP=1", conCC);
            if (dtCompradores != null && dtCompradores.Rows.Count > 0) {
                // Appends a row with CUENTA 0 and empty text before binding, so the list offers a
                // blank choice at its end.
                dtCompradores.Rows.Add(0, "");
                cbCompradores.DataSource = dtCompradores;
                cbCompradores.ValueMember = "CUENTA";
                cbCompradores.DisplayMember = "NOMBRE";
                // Clears the selection after binding so that no buyer is preselected for a new
                // request.
                cbCompradores.SelectedIndex = -1;
                //Es edición.
                if (!solicitudConsultar.Equals("")) {
                    int c = objFunciones.getSelectQueryInt("VAL_SOL_COMPRAS", "CLAVE_BENEFICIARIO", "NO_SOL=" + this.solicitudConsultar, conCC);
                    // A result of 0 is taken as no stored buyer, and the combo stays blank.
                    if (c != 0) {
                            //Si existe clave de proveedor se selecciona en el combo.
                            cbCompradores.SelectedValue = c;                        
                    }                   
                }
            } else {
                // Reached when the query gave null or no rows; the combo is disabled rather than
                // left empty.
                cbCompradores.Enabled = false;
            }
        }

        /*Clasificaciones de presupueto para la obra.*/
        private void configClasificaciones() {
            // This connection stays open across the settings query and both classification
            // queries, and is closed only after both combos are set up.
            SqlConnection conCC = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            String columnas = " CLASIFICACION_1, CLASIF_1_NOM, CLASIFICACION_2, CLASIF_2_NOM,"+
                " REQ_CLAS_PROY_IDCLAS1, REQ_CLAS_PROY_IDCLAS2";
            // The from text ends with an open "IN (", and where closes it, so the whole WHERE
            // clause travels inside the table argument and the condition argument below is empty.
            String from = "VAL_RELAC_PROY_OBJ"+ 
                           " LEFT JOIN RELACION_PROYS_OBJ "+
                           " ON VAL_RELAC_PROY_OBJ.ID_OBJ = RELACION_PROYS_OBJ.IDOBJ "+
                           " WHERE ACTIVO = 1 AND VAL_RELAC_PROY_OBJ.ID IN" +
                            " (SELECT OBJETOS_VALORACION.ID_RELAC "+
                            " FROM OBJETOS_VALORACION WHERE "+
                            " (OBJETOS_VALORACION.IDUSUARIO IN";
            // An object passes when its user is one of those listed for iduser in
            // LIBERA_OBJ_USUARIOS, or when any row for iduser has IDUSUARIO 0, which makes the OR
            // true for every object.
            String where = String.Format(
                            " (SELECT LIBERA_OBJ_USUARIOS.IDUSUARIO"+
                            " FROM LIBERA_OBJ_USUARIOS WHERE IDUSER = {0})"+
                            " OR 0 IN "+
                            " (SELECT LIBERA_OBJ_USUARIOS.IDUSUARIO"+
                            " FROM LIBERA_OBJ_USUARIOS WHERE IDUSER = {0}))", iduser) +
                           String.Format(
                            " AND (OBJETOS_VALORACION.IDTIPO NOT IN (0)" +
                            " OR OBJETOS_VALORACION.IDSUBTIPO in "+
                            " (SELECT LIBERA_OBJ_USUARIOS.IDSUBTIPO "+
                            " FROM LIBERA_OBJ_USUARIOS  " +
                            " WHERE IDUSER = {0} AND LIBERA_OBJ_USUARIOS.IDSUBTIPO != 0)" +
                            " OR (0 IN (SELECT LIBERA_OBJ_USUARIOS.IDSUBTIPO FROM LIBERA_OBJ_USUARIOS" +
                            " WHERE IDUSER = {0})))" +
                            " AND OBJETOS_VALORACION.ACTIVO = 1)", iduser);
            // Only the first row is used, and it is read by position, so indexes 0 to 5 must
            // follow the order in columnas.
            DataTable dtDatosClas =  objFunciones.getSelectQueryBusquedaGrid(from + where, columnas, "", conCC);
            if (dtDatosClas!=null && dtDatosClas.Rows.Count > 0) {
                // A positive REQ_CLAS flag narrows the classification list to entries assigned to
                // the current user.
                int usa_clas1 = Convert.ToInt32(dtDatosClas.Rows[0]["REQ_CLAS_PROY_IDCLAS1"]);
                int usa_clas2 = Convert.ToInt32(dtDatosClas.Rows[0]["REQ_CLAS_PROY_IDCLAS2"]);
                // A "1" in CLASIFICACION_1 turns the first classification on; its label text comes
                // from CLASIF_1_NOM.
                if (dtDatosClas.Rows[0][0].ToString().Equals("1")) {
                    lblNomClas1.Text = dtDatosClas.Rows[0][1].ToString();
                    String agregarUsuario = "";
                    if (usa_clas1 > 0) {
                        // Each of the three unioned subqueries takes one id column from
                        // VAL_USUARIOS_CLAS rows where the other two are null, so a row adds the
                        // single id it holds.
                        agregarUsuario = String.Format(
                            " AND VAL_CLASIFICA_SOL.IDCLAS IN "
                            + "(SELECT VAL_USUARIOS_CLAS.ID_CLASIFICA FROM VAL_USUARIOS_CLAS WHERE VAL_USUARIOS_CLAS.IDUSUARIO = {0} AND VAL_USUARIOS_CLAS.ID_CLAS1 IS NULL AND VAL_USUARIOS_CLAS.ID_CLAS2 IS NULL "+
                            "UNION SELECT VAL_USUARIOS_CLAS.ID_CLAS1 FROM VAL_USUARIOS_CLAS WHERE VAL_USUARIOS_CLAS.IDUSUARIO = {0} AND VAL_USUARIOS_CLAS.ID_CLASIFICA IS NULL AND VAL_USUARIOS_CLAS.ID_CLAS2 IS NULL "
                            + "UNION SELECT VAL_USUARIOS_CLAS.ID_CLAS2 FROM VAL_USUARIOS_CLAS WHERE VAL_USUARIOS_CLAS.IDUSUARIO = {0} AND VAL_USUARIOS_CLAS.ID_CLASIFICA IS NULL AND VAL_USUARIOS_CLAS.ID_CLAS1 IS NULL)", iduser);
                    }                     
                    dtClas1 = objFunciones.getSelectQueryBusquedaGrid("VAL_CLASIFICA_SOL",
                    "IDCLAS, DESCRIPCION",
                    "COLUMNA = 1 AND ACTIVO = 1 AND COL_UTILIZADA = " +dtDatosClas.Rows[0][2].ToString() + agregarUsuario,
                    conCC);
                    if (dtClas1!=null && dtClas1.Rows.Count > 0) {
                        // A row with id 0 and empty text is inserted at position 0. limpiarCampos
                        // resets to index 0, which lands on this blank entry.
                        DataRow dr1 = dtClas1.NewRow();
                        dr1[0] = 0;   dr1[1] = "";
                        dtClas1.Rows.InsertAt(dr1,0);
                        // cbClas1Vis records the visibility for limpiarCampos, habilitarCampos and
                        // the final panel check.
                        cbClas1Vis = true;
                        this.cbClas1.Visible = this.cbClas1Vis;  
                        cbClas1.DataSource = dtClas1;
                        cbClas1.ValueMember = "IDCLAS";
                        cbClas1.DisplayMember = "DESCRIPCION";
                        cbClas1.SelectedIndex = -1;
                    }
                } else {
                    // When the first classification is not used, both its label and its combo are
                    // hidden.
                    this.lblNomClas1.Visible = false;
                    cbClas1Vis = false;
                    this.cbClas1.Visible = this.cbClas1Vis;
                }
                
                // Same handling for the second classification, using CLASIFICACION_2 (position 3)
                // and CLASIF_2_NOM (position 4).
                if (dtDatosClas.Rows[0][3].ToString().Equals("1")) {
                    lblNomClas2.Text = dtDatosClas.Rows[0][4].ToString();
                    String agregarUsuario = "";
                    if (usa_clas2 > 0) {
                        agregarUsuario = String.Format(
                            " AND VAL_CLASIFICA_SOL.IDCLAS IN " +
                            "(SELECT VAL_USUARIOS_CLAS.ID_CLASIFICA FROM VAL_USUARIOS_CLAS WHERE VAL_USUARIOS_CLAS.IDUSUARIO = {0} AND VAL_USUARIOS_CLAS.ID_CLAS1 IS NULL AND VAL_USUARIOS_CLAS.ID_CLAS2 IS NULL "+
                            "UNION SELECT VAL_USUARIOS_CLAS.ID_CLAS1 FROM VAL_USUARIOS_CLAS WHERE VAL_USUARIOS_CLAS.IDUSUARIO = {0} AND VAL_USUARIOS_CLAS.ID_CLASIFICA IS NULL AND VAL_USUARIOS_CLAS.ID_CLAS2 IS NULL "+
                            "UNION SELECT VAL_USUARIOS_CLAS.ID_CLAS2 FROM VAL_USUARIOS_CLAS WHERE VAL_USUARIOS_CLAS.IDUSUARIO = {0} AND VAL_USUARIOS_CLAS.ID_CLASIFICA IS NULL AND VAL_USUARIOS_CLAS.ID_CLAS1 IS NULL) ", iduser);
                    }
                    dtClas2 = objFunciones.getSelectQueryBusquedaGrid("VAL_CLASIFICA_SOL",
                    "IDCLAS, DESCRIPCION",
                    "COLUMNA = 2 AND ACTIVO = 1 AND COL_UTILIZADA = " + dtDatosClas.Rows[0][5].ToString() + agregarUsuario,
                    conCC);
                    // The blank row again goes first, so index 0 means no classification chosen.
                    if (dtClas2 !=null && dtClas2.Rows.Count > 0) {
                        DataRow dr1 = dtClas2.NewRow();
                        dr1[0] = 0;   dr1[1] = "";
                        dtClas2.Rows.InsertAt(dr1,0);
                        cbClas2Vis = true;
                        this.cbClas2.Visible = this.cbClas2Vis;
                        cbClas2.DataSource = dtClas2;
                        cbClas2.ValueMember = "IDCLAS";
                        cbClas2.DisplayMember = "DESCRIPCION";
                        cbClas2.SelectedIndex = -1;
                    }
                } else {
                    this.lblNomClas2.Visible = false;
                    cbClas2Vis = false;
                    this.cbClas2.Visible = this.cbClas2Vis;
                }
            }
            objFuncionesConexionSQL.doCerrarConexionSQL(conCC);
            // When neither combo ends up shown, the whole classification panel is hidden and the
            // tab is retitled. If the settings query returned no rows, both flags keep the values
            // they had before.
            if (!cbClas1Vis && !cbClas2Vis) {
                plDatosClasificacion.Visible = false;
                this.tpProyecto.Text = "Solicitud";
            }
        }

        //--> Método que ajusta el tamaño de la caja desplegable del combobox dependiendo de la longitud de caracteres.
        private void tamanoDropComboBox(DataTable dt, int columna, ComboBox cb, int caracteres) {
            // Only lengths above caracteres are ever recorded, so longitudMayor stays 0 when every
            // text fits.
            int longitudMayor = 0;
            int auxMayor = 0;
            foreach(DataRow dr in dt.Rows) {
                auxMayor = dr[columna].ToString().Length;
                if (auxMayor > longitudMayor) {
                    if (auxMayor > caracteres) {
                        longitudMayor = auxMayor;
                    }
                }
            }
            // Widens by 10 pixels per extra character. Example: caracteres 48 and a longest text
            // of 60 give 12 extra, so 120 is added. The width grows from its current value, which
            // is why cargarProductos resets it before calling.
            if (longitudMayor > caracteres) {
                longitudMayor = longitudMayor - caracteres;
                cb.DropDownWidth = cb.DropDownWidth + (longitudMayor * 10);
            }
        }
        //--> Método que devuelve un objeto de tipo Cursor.
        public Cursor getCursor(String fCursor) {
            // Looks for the cursor file in a Cursores folder next to the executable, and falls
            // back to the wait cursor when the file is missing.
            string archivo = Path.GetDirectoryName(Application.ExecutablePath) + "/Cursores/" + fCursor;
            Cursor c = File.Exists(archivo) ? new Cursor(archivo) : Cursors.WaitCursor;
            return c;
        }
        
        //-->Método para llenar el combobox de tipo de producto:
        private void llenarTiposProducto() {
            String cmp = "";
            String tbl = "";
            String wh = "";
            DataTable dtTipoProducto;
            SqlConnection conCC = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            cmp = "UPPER(CLAVE)+' '+ UPPER(NOMBRE) AS NOMBRE, CLAVE";
            tbl = "TIPOS_PRODUCTO";
            // The default condition excludes type 'E' and any type whose ESTATUS is not 'A'.
            wh = "CLAVE!='E' AND ESTATUS = 'A'";
            if (tipoProy == 1) {
                // For project type 1 with budget handling on and existing movements, an OR on the
                // project's request count is prefixed. Example: idProy 5 with 2 requests gives
                // "(SELECT COUNT(*) ... IDPROY=5) > 0 OR (...)", which is true for every row, so
                // all types are listed, 'E' and inactive ones included.
                if (actManejoPresProy == 1 && proyTieneMov > 0) {
                    wh = "(SELECT COUNT(*) FROM VAL_SOL_COMPRAS WHERE IDPROY=" + this.idProy.ToString() +
                        ") > 0 OR (" + wh + ")";
                }
            }

            dtTipoProducto = objFunciones.getSelectQueryBusquedaGrid(tbl, cmp, wh, conCC);
            if (dtTipoProducto != null && dtTipoProducto.Rows.Count > 0) {
                cbTipo.DataSource = dtTipoProducto;
                cbTipo.ValueMember = "CLAVE";  
                cbTipo.DisplayMember = "NOMBRE";
            } else {
                // When no types are found, a warning is shown and cbTipo is left unbound.
                MessageBox.Show("No existen tipos de productos", "Not. Zalvavo!!!",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
            objFuncionesConexionSQL.doCerrarConexionSQL(conCC);
        }

        //-->Método que llena un datatable con los valores del DataGridView.
        private DataTable llenarDataTable(DataGridView dgv) {
            // Builds a string table from the grid by cell position: 4 gives cantidad, 2 concepto,
            // 3 descripcion, 5 unidad and 7 tipo. ToString is called on each cell directly, so
            // every one of these cells must hold a value.
            DataTable returnTable = new DataTable();
            returnTable.Columns.Add("cantidad");
            returnTable.Columns.Add("concepto");
            returnTable.Columns.Add("descripcion");
            returnTable.Columns.Add("unidad");
            returnTable.Columns.Add("tipo");

            if (dgv.Rows.Count > 0) {
                foreach (DataGridViewRow dr in (IEnumerable)dgv.Rows) {
                    returnTable.Rows.Add(dr.Cells[4].Value.ToString(),
                                     dr.Cells[2].Value.ToString(),
                                     dr.Cells[3].Value.ToString(),
                                     dr.Cells[5].Value.ToString(),
                                     dr.Cells[7].Value.ToString());
                }
            }
            return returnTable;
        }

        //-->Método para llenar el combobox de productos dependiendo del tipo de producto seleccionado.
        private Boolean cargarProductos(String tipoPrd) {
            // Set false first so cbProducto_SelectedIndexChanged ignores the index changes caused
            // by rebinding. It becomes true again only on success.
            this.cbCargado = false;
            String cmp = "";
            String tbl = "";
            String wh = "";
            String where_proy = "";
            DataTable dtProductos = new DataTable();
            SqlConnection conCC = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            //Condición por visualizar u ocultar productos ya agregados al proyecto.
            if (tipoProy == 1) {
                if (actManejoPresProy == 1) {
                    if (idProy != 0) {
                        if (proyTieneMov != 0) {
                            where_proy = " AND CLAVE_PROD NOT IN (SELECT CLAVE_PROD FROM MOVIMIENTOS_PRESUPUESTO WHERE ID_PROY=" +this.idProy.ToString()+ ")";
                        }                     
                    }  
                }             
                     
            }
                cmp = "Producto AS CLAVE, Producto+'|'+ NOMBRE AS NOMBRE";
                tbl = "PRODUCTOS";
                // The type value is escaped with comillas. ORDER BY is appended to the condition,
                // so the sort rides at the end of the WHERE text.
                wh = "Tipo = '" +comillas(tipoPrd)+ "'" + " AND ACTIVO = 1" + where_proy + " ORDER BY NOMBRE";
                // Types "1", "2" and "B" each have their own cached table, queried only while that
                // cache is null or empty. The where_proy exclusion in force at the first load is
                // the one kept. Any other type leaves dtProductos empty and the method returns
                // false.
                if (tipoPrd.Equals("1")) {
                    if (productos == null || productos.Rows.Count ==0) {
                        Cursor.Current = wCursor;
                        productos = objFunciones.getSelectQueryBusquedaGrid(tbl, cmp, wh, conCC);
                        Cursor.Current = Cursors.Default;
                    } if (productos != null && productos.Rows.Count > 0) {
                        // Binding a copy keeps the cached table apart from the combo's data
                        // source.
                        dtProductos =productos.Copy(); 
                    }
                } else if (tipoPrd.Equals("2")) {
                    if (paquetes == null || paquetes.Rows.Count ==0) {
                        Cursor.Current = wCursor;
                        paquetes = objFunciones.getSelectQueryBusquedaGrid(tbl, cmp, wh, conCC);
                        Cursor.Current = Cursors.Default;
                    }
                    if (paquetes !=null && paquetes.Rows.Count > 0) {
                        dtProductos = paquetes.Copy();
                    }
                } else if (tipoPrd.Equals("B")) {
                    if (servicios == null || servicios.Rows.Count ==0) {
                        Cursor.Current = wCursor;
                        servicios = objFunciones.getSelectQueryBusquedaGrid(tbl, cmp, wh, conCC);
                        Cursor.Current = Cursors.Default;
                    }
                    if (servicios != null && servicios.Rows.Count > 0) {
                        dtProductos = servicios.Copy();
                    }
                }
            objFuncionesConexionSQL.doCerrarConexionSQL(conCC);
            if (dtProductos != null && dtProductos.Rows.Count > 0) {
                Cursor.Current = wCursor;
                // The width is reset to the base value before widening, so repeated loads don't
                // keep adding to it.
                cbProducto.DropDownWidth = 482;
                cbProducto.DataSource = dtProductos;
                cbProducto.ValueMember = "CLAVE";
                cbProducto.DisplayMember = "NOMBRE";
                // Column 1 is the "Producto|NOMBRE" text; lists with entries longer than 48
                // characters get a wider drop-down.
                tamanoDropComboBox(dtProductos,1,cbProducto,48);
                
                cbProducto.SelectedIndex = -1;
                Cursor.Current = Cursors.Default; 
                // cbCargado is true again only after the selection has been cleared, so the
                // product handler runs on user picks and not on binding.
                this.cbCargado = true;
            } else {
                return false;
            }
            return true;

        }
        //-->Cuando se selecciona un tipo del combobox.
        private void cbTipo_SelectedIndexChanged(object sender, EventArgs e) {
            // The guard skips changes fired while code rebinds or resets cbTipo with cbCargado
            // false.
            if (cbCargado) {
                cmbUm.DataSource = null;
                rtbObservacionesP.Enabled = true;
                txtCantidad.Text = "";
                txtCantidad.Enabled = false;
                //Caso parte de código genérico.
                if (cbTipo.SelectedValue != null && cbTipo.SelectedValue.ToString().Equals("E")) {//No importa si el seleccionado en CbTipo esta Indice-1
                    // Free-text entry is allowed only when idCodGen is nonzero. Otherwise the
                    // selection is undone and a message is shown.
                    if (idCodGen != 0) {
                        txtDescripcion.Text = "";                       
                        txtCantidad.Text = "";
                        txtUnidad.Text = "";
                        cbProducto.Text = "";
                        btnBuscar.Enabled = false;
                        this.txtUnidad.Visible = true;
                        this.cmbUm.Visible = false;
                        txtCantidad.Enabled = true;
                        this.cbProducto.Visible = false;
                        this.txtDescripcion.Visible = true;                  
                        this.txtDescripcion.Enabled = true;                
                        this.txtDescripcion.Focus();
                        this.txtUnidad.Enabled = true;                       
                    } else {
                       if (cbTipo.SelectedIndex == -1) {
                            
                        } else {
                            // Resetting the index with cbCargado false keeps this handler from
                            // acting again on its own change.
                            this.cbCargado = false;
                            cbTipo.SelectedIndex = -1;
                            this.cbProducto.SelectedIndex = -1;
                            this.cbCargado = true;
                            
                            cbProducto.Visible = false;
                            this.txtDescripcion.Text = "";
                            this.txtDescripcion.Visible = true;
                            this.txtDescripcion.Enabled = false;
                            this.cmbUm.Enabled = false;
                            this.cmbUm.Visible = false;
                            this.txtUnidad.Text = "";
                            this.txtUnidad.Visible = true;
                            this.txtUnidad.Enabled = false;
                            this.txtCantidad.Text = "";
                            this.txtCantidad.Enabled = false;
                            this.btnBuscar.Enabled = false;
                            this.rtbObservacionesP.Enabled = false;

                            MessageBox.Show("Debe seleccionar un tipo distinto de 'Código Genérico' para poder agregar productos al grupo.",
                                "Not. Zalvavo!!!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);


                        }  
                       
                    }
                } else {
                    txtDescripcion.Text = "";
                    txtCantidad.Text = "";
                    txtUnidad.Text = "";
                    cbProducto.Text = "";
                    btnBuscar.Enabled = false;
                    this.txtUnidad.Visible = false;
                    this.cmbUm.Visible = true;

                    // An index of -1 only clears the fields above; no products are loaded.
                    if (cbTipo.SelectedIndex == -1) {
                        
                    } else {
                        // When products load, the combo replaces the description box and searching
                        // is enabled.
                        if (cargarProductos(cbTipo.SelectedValue.ToString())) {
                            this.txtDescripcion.Visible = false;
                            this.txtDescripcion.Enabled = false;
                            cbProducto.Visible = true;
                            cbProducto.Enabled = true;
                            btnBuscar.Enabled = true;
                        } else {
                            // cargarProductos left cbCargado false on failure. It is restored here
                            // after the guarded reset, and the entry controls are disabled until
                            // another type is chosen.
                            this.cbCargado = false;
                            cbTipo.SelectedIndex = -1;
                            this.cbCargado = true;
                            cbProducto.Visible = false;
                            this.txtDescripcion.Text = "";
                            this.txtDescripcion.Visible = true;
                            this.txtDescripcion.Enabled = false;
                            this.cmbUm.Enabled = false;
                            this.cmbUm.Visible = false;
                            this.txtUnidad.Text = "";
                            this.txtUnidad.Visible = true;
                            this.txtUnidad.Enabled = false;
                            this.txtCantidad.Text = "";
                            this.txtCantidad.Enabled = false;
                            this.btnBuscar.Enabled = false;
                            this.rtbObservacionesP.Enabled = false;

                            MessageBox.Show("No existen productos en la base de datos con este tipo: " + cbTipo.Text + ", verifique con su área de Contabilidad", "Not. Zalvavo!!!",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }

                    
                    
                } 

            }
        }
        //--> Cuando se elige un producto de la lista desplegable.

        private void cbProducto_SelectedIndexChanged(object sender, EventArgs e) {
            // Acts only on a user pick: the list must have items, loading must be finished and a
            // value must be selected.
            if (cbProducto.Items.Count > 0 && cbCargado && cbProducto.SelectedValue != null) {
                String cmp = "";
                String tbl = "";
                String wh = "";
                DataTable dtUmd = new DataTable();
                DataTable dtUndPres = new DataTable();
                SqlConnection conCC = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                    tbl = "PRODUCTOS, UNIDAD_MEDIDA";
                    cmp = "UNIDAD_MEDIDA.CLAVE, UNIDAD_MEDIDA.DESCRIPCION AS DESCRIPCION";
                    // The base unit comes from the product's CLAVE_UNI_MED. If that is NULL,
                    // ISNULL turns the test into UNIDAD_MEDIDA.CLAVE = UNIDAD_MEDIDA.CLAVE, which
                    // is true for every unit row, so every unit is listed.
                    wh = "ISNULL(PRODUCTOS.CLAVE_UNI_MED, UNIDAD_MEDIDA.CLAVE) = UNIDAD_MEDIDA.CLAVE AND PRODUCTOS.Producto='" +comillas(cbProducto.SelectedValue.ToString()) + "'";
                    dtUmd = objFunciones.getSelectQueryBusquedaGrid(tbl, cmp, wh, conCC);
                    if (dtUmd != null && dtUmd.Rows.Count > 0) {
                        tbl = "UNIDADES_MEDIDA_ADIC, UNIDAD_MEDIDA";
                        cmp = "UNIDAD_MEDIDA.CLAVE, UNIDAD_MEDIDA.DESCRIPCION AS DESCRIPCION";
                        // Extra units for the product from UNIDADES_MEDIDA_ADIC are merged into
                        // the base list before binding.
                        wh = "UNIDADES_MEDIDA_ADIC.CLAVE_UNI_ADIC = UNIDAD_MEDIDA.CLAVE AND UNIDADES_MEDIDA_ADIC.CLAVE='" +comillas(cbProducto.SelectedValue.ToString()) + "'";
                        dtUndPres = objFunciones.getSelectQueryBusquedaGrid(tbl, cmp, wh, conCC);
                        if (dtUndPres != null && dtUndPres.Rows.Count > 0) {
                            dtUmd.Merge(dtUndPres);
                        }
                        cmbUm.DataSource = dtUmd;
                        cmbUm.ValueMember = "CLAVE";
                        cmbUm.DisplayMember = "DESCRIPCION";
                        // dtTempMovPres is read by position: 0 is product, 1 is unit id, 2 is
                        // pending quantity and 3 is how many units the product has pending.
                        if (proyTieneMov > 0) {
                            if (dtTempMovPres != null && dtTempMovPres.Rows.Count > 0) {
                                if (tipoProy == 1) {
                                    int noVeces = 0;
                                    // Only the first matching row decides. A count of 1 fixes the
                                    // unit, locks the combo and takes cantPend from column 2. Any
                                    // other count sets masDeUnaUM and zeroes cantPend.
                                    foreach(DataRow dr1 in dtTempMovPres.Rows) {
                                        if (cbProducto.SelectedValue.ToString().Equals(dr1[0].ToString())) {
                                            noVeces = int.Parse(dr1[3].ToString());
                                            if (noVeces == 1) {
                                                this.masDeUnaUM = false;
                                                cmbUm.SelectedValue = int.Parse(dr1[1].ToString()); //IdUnidadMedida
                                                cantPend = double.Parse(dr1[2].ToString());
                                                cmbUm.Enabled = false;
                                            }  else {
                                                this.masDeUnaUM = true;      
                                                this.cantPend = 0;                                          
                                            }
                                            break;
                                        }
                                    } if (noVeces > 1) {
                                        foreach (DataRow dr1 in dtTempMovPres.Rows) {
                                            if (cbProducto.SelectedValue.ToString().Equals(dr1[0].ToString())) {
                                                for(int i=dtUmd.Rows.Count-1; i>=0; i--) {
                                                    if (!umPendiente(dr1[0].ToString(), dtUmd.Rows[i][0].ToString())) {
                                                        dtUmd.Rows.RemoveAt(i);
                                                    }
                                                }
                                            }
                                        }
                                        // If no row matches, or tipoProy is not 1, the combo's
                                        // enabled state and selection are left unchanged.
                                        cmbUm.Enabled = true;
                                        cmbUm.SelectedIndex = 0;
                                    }
                                }
                            } else {
                                cmbUm.Enabled = true;
                                cmbUm.SelectedIndex = 0;
                            }                            
                        } else {
                            cmbUm.Enabled = true;
                            cmbUm.SelectedIndex = 0;
                        }
                        // Quantity is enabled only once units are bound. When no units are found
                        // it stays disabled, as cbTipo_SelectedIndexChanged left it.
                        txtCantidad.Enabled = true;
                        txtCantidad.Text = "";
                    } else {
                        MessageBox.Show("No existen unidades de medidas disponibles para este producto, verifique con su área de Contabilidad.", "Not. Zalvavo!!!",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                
                objFuncionesConexionSQL.doCerrarConexionSQL(conCC);
            }
        }

        private void cbTipo_TextChanged(object sender, EventArgs e) {

        }

        /// <summary>
        /// Returns true if any dtTempMovPres row pairs this product with this unit, comparing
        /// columns 0 and 1 as strings.
        /// </summary>
        private Boolean umPendiente(String producto, String unidad) {
            foreach (DataRow dr in dtTempMovPres.Rows) {
                if (producto.Equals(dr[0].ToString()) && unidad.Equals(dr[1].ToString())) {
                    return true;
                }
            }
            return false;
        }

        private void cbProducto_TextChanged(object sender, EventArgs e) {

        }
        //--> Método que añade comillas simples dependiendo del texto que se pase como parámetro.
        private String comillas(String texto) {
            // Doubles every apostrophe. cont shifts later insert points, since each insert moves
            // the following characters right. Example: "O'Neil's" has apostrophes at 1 and 6;
            // inserts at 1 and 7 give "O''Neil''s".
            String returnCad = texto;
            int cont = 0;
            for(int i=0; i<= (texto.Length-1); i++) {
                if (texto[i].Equals('\'')) {
                    returnCad = returnCad.Insert(i + cont, "'");
                    cont = cont + 1;
                }
            }
            return returnCad;
        }
        //--> Método para buscar la unidad de medida especial.
        private void doBuscarUnidad(String unidad, SqlConnection conexion) {
            this.txtUnidad.Text = "";
            // The data source is cleared first, because Items cannot be changed while a DataSource
            // is set.
            this.cmbUm.DataSource = null;
            // The unit key must be numeric text, since Convert.ToInt32 throws on anything else.
            int claveProd = Convert.ToInt32(unidad);
            int nExist = objFunciones.getSelectQueryId("UNIDADES_MEDIDA_PRESUP", "CLAVE",
                                                "CLAVE=" + claveProd.ToString(), conexion);
            // A result of 0 is taken as no entry in UNIDADES_MEDIDA_PRESUP. The plain
            // UNIDAD_MEDIDA description is then shown as a single fixed, locked choice.
            if (nExist == 0) {
                String unidadAnterior = objFunciones.getSelectQueryString("UNIDAD_MEDIDA", "DESCRIPCION",
                                                "CLAVE = " + claveProd.ToString(), conexion);
                txtUnidad.Text = unidadAnterior;
                this.cmbUm.Items.Add(unidadAnterior);
                this.cmbUm.SelectedItem = unidadAnterior;
                this.cmbUm.Enabled = false;
            } else {
                //Caso, productos regulares.
                DataTable dt = objFunciones.getSelectQueryBusquedaGrid("UNIDAD_MEDIDA, UNIDADES_MEDIDA_PRESUP", 
                "UNIDAD_MEDIDA.CLAVE, DESCRIPCION", 
                "UNIDAD_MEDIDA.CLAVE = UNIDADES_MEDIDA_PRESUP.CLAVE_UNI_MED AND " +
                "UNIDADES_MEDIDA_PRESUP.CLAVE="+claveProd.ToString(), conexion);
                // DisplayMember is set before binding, so the descriptions show as soon as the
                // view is attached. A null table leaves the combo empty.
                this.cmbUm.DisplayMember = "DESCRIPCION";
                cmbUm.DataSource = dt != null ? dt.DefaultView : null;
                this.cmbUm.SelectedIndex = -1;
                this.txtUnidad.Text = "";
                this.cmbUm.Enabled = true;
            }
        }
              
        private void txtDescripcion_TextChanged(object sender, EventArgs e) {
            // The unit box is enabled only while a description has been typed.
            if (this.txtDescripcion.Text != String.Empty) {
                this.txtUnidad.Enabled = true;
            } else {
                this.txtUnidad.Enabled = false;
            }
        }
        
        private void lblUnidad_DoubleClick(object sender, EventArgs e) {
            // Double-clicking the unit label does the same as the Borrar menu item.
            tsmiBorrar_Click(sender, e);
        }
        /*Limpia los campos.*/
        private void limpiarCampos() {
            this.txtNombre.Text = "";
            this.cbProducto.Text = "";
            this.cbDepartamento.Text = "";
            this.txtCantidad.Text = "";
            this.txtUnidad.Text = "";
            this.txtDescripcion.Text = "";
            // The department is cleared and then set back to the user's own department.
            this.cbDepartamento.Text = this.departamento;
            this.cmbPrioridad.SelectedIndex = 1;
            cbCompradores.SelectedIndex = -1;
            rtxtObservacionesS.Text = "";
            rtbObservacionesP.Text = "";
            this.txtDocumentosSolicitud.Text = ""; //Adjuntos Solicitud.
            // Index 0 is the blank placeholder row inserted in configClasificaciones.
            if(cbClas1Vis) {
                if (cbClas1.Items.Count > 0) {
                    cbClas1.SelectedIndex = 0;
                }
            }
            if(cbClas2Vis) {
                if (cbClas2.Items.Count > 0) {
                    cbClas2.SelectedIndex = 0;
                }
            }
            // Done last. If the index actually changes while cbCargado is true,
            // cbTipo_SelectedIndexChanged also clears the product fields.
            this.cbTipo.SelectedIndex = -1;
            
        }
        private void habilitarCampos(Boolean estado) {
            txtNombre.Enabled = estado;
            cbDepartamento.Enabled = estado;     
            // The request date can be edited only when editFecSol is nonzero; otherwise it stays
            // disabled whatever the state.
            dtpSolicitud.Enabled = (editFecSol != 0) ? estado : false;
            cbTipo.Enabled = estado;          
            cbProducto.Enabled = estado;           
            cbDepartamento.Enabled = estado;            
            txtDescripcion.Enabled = estado;
            txtCantidad.Enabled = estado;
            rtxtObservacionesS.Enabled = estado;            
            // The unit text box is always disabled here; txtDescripcion_TextChanged and the type
            // handler turn it back on.
            txtUnidad.Enabled = false;
            cmbPrioridad.Enabled = estado;
            cmbPrioridad.SelectedIndex = 1;
            // The buyer combo is touched only when it was loaded; cargarCompradores disables it
            // when there are no buyers.
            if (cbCompradores.Items.Count > 0) {
                cbCompradores.Enabled = estado;
                cbCompradores.SelectedIndex = -1;
            }                       
            cmbUm.Enabled = estado;
            btnAgregar.Enabled = estado;
            btnVerPDF.Enabled = estado;
            btnBuscarDoc.Enabled = estado;
            txtDocumentosSolicitud.Enabled = estado; //Adjuntos Solicitud.
            rtbObservacionesP.Enabled = estado;
            // Classification combos change only when shown and filled, so hidden ones stay as
            // configClasificaciones left them.
            if (cbClas1Vis && cbClas1.Items.Count > 0) {
                cbClas1.Enabled = estado;
            }
            if (cbClas2Vis && cbClas2.Items.Count > 0) {
                cbClas2.Enabled = estado;
            }
            btnBuscar.Enabled = estado;
        }
        /*Método que retorna un booleano si el sentinel está funcionando o no en el Sistema zalvavo.*/
        private Boolean getTieneSentinel() {
            Boolean doSoft = false;
            SqlConnection conCC = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            // The condition is empty, so the SERVELOCK value is read from SERVE_KEY with no row
            // filter.
            String serveLic = objFunciones.getSelectQueryString("SERVE_KEY", "SERVELOCK", "", conCC);
            objFuncionesConexionSQL.doCerrarConexionSQL(conCC);
            String fechaActual = DateTime.Now.ToString(formatoFechaSQL);
            // The expected value is built from "is_ok" plus today's date in formatoFechaSQL, so a
            // stored value matches only on the date it was made for.
            String encMD5 = objEncriptar.Encriptar("is_ok" + fechaActual);
            if (serveLic == encMD5)
                doSoft = true;
            return doSoft;
        }

        /*Metodo que retorna un booleano si se va a requerir una autorización.*/
        private Boolean getRequiereAutorizacion() {
            Boolean returnBool = false;
            SqlConnection conCC = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            // Returns true only when an ACCIONES row for action 37 exists and its ACREQUIER is 1.
            // Errors are written to debug output and give false, and the connection is closed on
            // both paths.
            String query = "SELECT ACREQUIER FROM ACCIONES WHERE ACCLAVE=37";
            try {
                SqlCommand cmd2 = new SqlCommand(query, conCC);
                SqlDataReader sqlDR = cmd2.ExecuteReader();
				if (sqlDR.Read() && Convert.ToInt32(sqlDR[0]) == 1)
					returnBool = true;
			} catch (Exception e) {
                System.Diagnostics.Debug.WriteLine(e);
                objFuncionesConexionSQL.doCerrarConexionSQL(conCC);
                return returnBool;
            }
            objFuncionesConexionSQL.doCerrarConexionSQL(conCC);
            return returnBool;
        }

		/*Metodo que retorna un booleano si el usuario esta autorizado para crear solicitudes*/
		private Boolean getUsuarioAutorizado(int iduser)
		{
			Boolean returnBool = false;
			SqlConnection conCC = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            // Any AC43USR row for action 37 and this user counts as authorized. No row, or an
            // error, gives false.
            String query = "SELECT AC43USR.IDUSUARIO FROM AC43USR WHERE AC43USR.AC36CLA=37 AND AC43USR.IDUSUARIO=" + iduser.ToString();
            try {
                SqlCommand cmd2 = new SqlCommand(query, conCC);
                SqlDataReader sqlDR = cmd2.ExecuteReader();
				if (sqlDR.Read())
					returnBool = true;
			} catch (Exception e) {
                System.Diagnostics.Debug.WriteLine(e);
                objFuncionesConexionSQL.doCerrarConexionSQL(conCC);
                return returnBool;
            }
            objFuncionesConexionSQL.doCerrarConexionSQL(conCC);
            return returnBool;
		}
    }
}
