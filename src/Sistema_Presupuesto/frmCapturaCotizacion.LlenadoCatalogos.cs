/*
 * Loads the lookup data and grid settings that the quotation capture form needs, using the current
 * company's accounting SQL connection. Each loader opens a connection through
 * objFuncionesConexionSQL, runs a query through objFunciones, binds or stores the result, and then
 * closes the connection. configPorConcepto sets the visibility and editability of amount and
 * percentage column pairs in a detail grid, starting at column 10. mostrarLblTotales reads those
 * same flags to show the matching total panels, so it has to run after configPorConcepto.
 * llenarCotizaciones gets quotation headers through cotizaciones and fills dgvCotizaciones, and it
 * closes the form when nothing can be shown. The remaining handlers lock, reset or reprice the
 * editing controls.
 */
using CrystalDecisions.Shared;
using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    public partial class frmCapturaCotizacion : Form
    {
        private void configPorConcepto(DataGridView dgv)
        {
            string consulta = "";
            string resultado = "";
            // A new array is created on every call, so values from the previous concept never
            // carry over. Only the first five configuration columns (ax < 5) write into it.
            arrImpRet = new int[5];
            System.Data.SqlClient.SqlConnection conexionSQL = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            DataTable dt = new DataTable();
            consulta = "empresa";
            // The row of cotizacion_configuracion for the selected requisition type is read. Only
            // row 0 is used below, and each of its columns describes one amount/percentage column
            // pair in the grid.
            dt = objFunciones.getSelectQueryBusquedaGrid("cotizacion_configuracion", consulta, "idTipoRequisicion = " + TSCBConceptosOC.SelectedValue.ToString() + "", conexionSQL);
            if (dt != null && dt.Rows.Count > 0)
            {
                // The grid needs at least 10 + 2 × dt.Columns.Count columns, because each
                // configuration column takes two grid columns.
                int columna = 10;

                for (int ax = 0; ax < dt.Columns.Count; ax++)
                {
                    // A plain "NA" hides both columns of the pair and records 0 in arrImpRet.
                    // Together with the increment at the end of the loop, columna moves forward by
                    // two.
                    if (dt.Rows[0][ax].ToString().Equals("NA"))
                    {
                        dgv.Columns[columna].ReadOnly = true;
                        dgv.Columns[columna].Visible = false;
                        columna++;
                        dgv.Columns[columna].ReadOnly = true;
                        dgv.Columns[columna].Visible = false;
                        if (ax < 5)
                        {
                            arrImpRet[ax] = 0;
                        }
                    }
                    else
                    {
                        // A non-NA value is split on '|'. Token 0 applies to the amount column.
                        // After it, columna is incremented once (ay < 1), so tokens 1 and 2 both
                        // apply to the percentage column. For example, "Editable|Editable|1" at ax
                        // = 0 makes column 10 editable, makes column 11 visible but read-only, and
                        // sets arrImpRet[0] = 1.
                        string[] arr2 = dt.Rows[0][ax].ToString().Split('|');
                        for (int ay = 0; ay < arr2.Length; ay++)
                        {
                            if (!arr2[ay].Equals("NA"))
                            {
                                if (arr2[ay].Equals("CantImp"))
                                {
                                    dgv.Columns[columna].ReadOnly = true;
                                    dgv.Columns[columna].Visible = false;
                                }
                                else if (arr2[ay].Equals("AplicaPorc"))
                                {
                                    dgv.Columns[columna].ReadOnly = true;
                                    dgv.Columns[columna].Visible = false;
                                }
                                else if (arr2[ay].Equals("NAPorcDesc"))
                                {
                                    dgv.Columns[columna].ReadOnly = true;
                                    dgv.Columns[columna].Visible = true;
                                }
                                else if (arr2[ay].Equals("Editable"))
                                {
                                    // The pairs start at an even index (10, 12, …), so parity
                                    // tells the amount column (even) apart from the percentage
                                    // column (odd).
                                    if (columna % 2 == 0) // Cuando se trate de columnas Importes, se hacen editables
                                    {
                                        dgv.Columns[columna].ReadOnly = false;
                                        dgv.Columns[columna].Visible = true;
                                    }
                                    else // Cuando se trate de columnas Porcentajes, se deshabilitan de edición.
                                    {
                                        dgv.Columns[columna].ReadOnly = true;
                                        dgv.Columns[columna].Visible = true;
                                    }
                                }

                                // The third token is stored as the pair's numeric setting.
                                // int.Parse throws a FormatException if that token is not an
                                // integer. When the token is "NA", the slot keeps the array's
                                // default of 0.
                                if (ay == 2 && ax < 5)
                                {
                                    arrImpRet[ax] = int.Parse(arr2[ay]);
                                }
                            }
                            if (ay < 1)
                            {
                                columna++;
                            }

                        }
                    }
                    // This increment moves to the next pair and makes the total advance two
                    // columns per configuration column.
                    columna++;
                }

                // This user-level mask can only hide columns further. Each character other than
                // '|' covers one pair: '1' keeps a visible column visible, and any other character
                // hides it. Columns that are already hidden stay hidden. For example, "1|0" leaves
                // 10/11 unchanged and hides 12/13.
                resultado = objFunciones.getSelectQueryString("usuario", "mostrarCIVA", "", conexionSQL);
                if (resultado != null && !resultado.Equals(""))
                {
                    columna = 10;
                    for (int i = 0; i < resultado.Length; i++)//10 es la columna donde inicia el primer importe
                    {
                        if (resultado[i] != '|')
                        {
                            if (dgv.Columns[columna].Visible)
                            {
                                if (resultado[i] == '1')
                                {
                                    dgv.Columns[columna].Visible = true;
                                }
                                else
                                {
                                    dgv.Columns[columna].Visible = false;
                                }
                            }
                            columna++;
                            if (dgv.Columns[columna].Visible)
                            {
                                if (resultado[i] == '1')
                                {
                                    dgv.Columns[columna].Visible = true;
                                }
                                else
                                {
                                    dgv.Columns[columna].Visible = false;
                                }
                            }
                            columna++;
                        }
                    }
                }

            }

            // The connection is closed whether or not a configuration row was found.
            objFuncionesConexionSQL.doCerrarConexionSQL(conexionSQL);
        }

        /// <summary>
        /// Each panel is shown when at least one column of its pair is visible. The fixed pairs
        /// 10/11 through 28/29 match the layout that configPorConcepto walks, so this method should
        /// be called after that one.
        /// </summary>
        private void mostrarLblTotales(DataGridView dgv)
        {
            plIVA.Visible = dgv.Columns[10].Visible || dgv.Columns[11].Visible;
            plImpuesto2.Visible = dgv.Columns[12].Visible || dgv.Columns[13].Visible;
            plImpuesto3.Visible = dgv.Columns[14].Visible || dgv.Columns[15].Visible;
            plRetencionISR.Visible = dgv.Columns[16].Visible || dgv.Columns[17].Visible;
            plRetencionIVA.Visible = dgv.Columns[18].Visible || dgv.Columns[19].Visible;
            plDescuento1.Visible = dgv.Columns[20].Visible || dgv.Columns[21].Visible;
            plDescuento2.Visible = dgv.Columns[22].Visible || dgv.Columns[23].Visible;
            plDescuento3.Visible = dgv.Columns[24].Visible || dgv.Columns[25].Visible;
            plDescuento4.Visible = dgv.Columns[26].Visible || dgv.Columns[27].Visible;
            plDescuento5.Visible = dgv.Columns[28].Visible || dgv.Columns[29].Visible;
        }

        private void accionResize()
        {
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Función que obtiene la configuración de campos extras para Generar Cotización.
        /// </summary>
        private void getConfiguracion()
        {
            string columnaT, condicionT, condicionAT;
            System.Data.SqlClient.SqlConnection conexionSQL = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            columnaT = "configuracion";
            condicionT = "valorInt = 1";
            condicionAT = "";
            // The configuracion table is queried for valorInt under the condition valorInt = 1,
            // and the boolean result is kept in generarCotizacion for later use by the form.
            this.generarCotizacion = objFunciones.getSelectQueryBoolean(columnaT, "valorInt", condicionT, conexionSQL);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexionSQL);
        }

        /// <summary>
        /// Parses a slash-separated date string. When the machine's short date pattern puts the day
        /// first, the input is read as month/day/year: its first two parts are swapped before
        /// Convert.ToDateTime, so "a/b/c" becomes "b/a/c". The input must have at least three
        /// '/'-separated parts in that branch.
        /// </summary>
        private DateTime formatoFechaPC(string fechaVenceLicencia)
        {
            string FormatoFechaPC = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
            DateTime fechaActualizada;
            fechaActualizada = new DateTime();

            if (FormatoFechaPC.Equals("d/M/yyyy") ||
                FormatoFechaPC.Equals("dd/MM/yyyy") ||
                FormatoFechaPC.Equals("d/MM/yyyy") ||
                FormatoFechaPC.Equals("dd/M/yyyy"))
            {
                string[] newFecha = fechaVenceLicencia.Split('/');
                string tempFecha = newFecha[1] + "/" + newFecha[0] + "/" + newFecha[2];
                fechaActualizada = Convert.ToDateTime(tempFecha);
            }
            else
            {
                // For any other pattern, such as month-first or patterns that use other
                // separators, the string is parsed directly with the current culture.
                fechaActualizada = Convert.ToDateTime(fechaVenceLicencia);
            }

            return fechaActualizada;
        }

        /// <summary>
        /// Puts the form into view-only mode by disabling every action and editing control and
        /// hiding tsbCompCot.
        /// </summary>
        private void desactivarVisto()
        {
            TSCBConceptosOC.Enabled = false;
            tsbGenerarOCCotizacionC.Enabled = false;
            tsbReEnvioCorreo.Enabled = false;
            tsbReaCot.Enabled = false;
            tsbImprimirCotizacionC.Enabled = false;
            tsbModificarCotizacionC.Enabled = false;
            dgvCotizaciones.Enabled = false;
            btnVerPDFSoli.Enabled = false;
            btnVerPDFCoti.Enabled = false;
            txtRef.Enabled = false;
            btnCamExt.Enabled = false;
            txtObservaciones.Enabled = false;
            txtImporteDLLS.Enabled = false;
            txtTC.Enabled = false;
            dtpFechaEntrega.Enabled = false;
            rbtnPesos.Enabled = false;
            rbtnDolares.Enabled = false;
            cbAlmacen1.Enabled = false;
            btnAgregar.Enabled = false;
            btnEditar.Enabled = false;
            btnHistPrecios.Enabled = false;
            btnBorrarRen.Enabled = false;
            dgvDetalle.Enabled = false;
            tsbCompCot.Visible = false;
            // Resending the email is re-enabled after the blanket disable, and only when envCot ==
            // 1. This step has to stay last, or the line above would undo it.
            if (envCot == 1)
            {
                tsbReEnvioCorreo.Enabled = true;
            }
        }

        /// <summary>
        /// Builds the quotation header query and returns whatever getSelectQueryBusquedaGrid
        /// returns. llenarCotizaciones reads the result by column position, so the order of
        /// columnaT (IDORDEN at 0 through PRESCANCELADO at 18) must not change.
        /// </summary>
        private DataTable cotizaciones(Boolean deptoGlobal, Boolean tieneSol, System.Data.SqlClient.SqlConnection conexion)
        {
            string columnaT, tablaT, condicionT, condicionAlmacen;
            DateTime fechaPC;
            ClsMetodos metodos = new ClsMetodos();
            DataTable dt = new DataTable();
            // The extra clause is added only when the licence value returned by ClsMetodos is
            // non-blank after trimming. In that case it is converted through formatoFechaPC and
            // written with the formato field. Otherwise no clause is added.
            if (metodos.SELECTFechaVenceLicencia().Trim().Length > 0)
            {
                fechaPC = this.formatoFechaPC(metodos.SELECTFechaVenceLicencia().Trim());
                condicionAlmacen = " and OC.idCliente = " + fechaPC.ToString(formato) + " and idPresupuesto is null";
            }
            else
            {
                condicionAlmacen = "";
            }
            // DISTINCT prevents duplicate headers when an order matches several rows through the
            // requisition LEFT JOINs.
            columnaT = "DISTINCT OC.IDORDEN, OC.NUMERO, OC.IDCLIENTE, OC.FECHA, DEP.nomDepartamento AS DEPTO, " +
                "OC.REFERENCIA, PROV.STRAZONSOCIAL01 AS PROVEEDOR, OC.CONCEPTOORDEN, PROV.STCODIGO01 AS CODIGOPROVEEDOR, OC.FECHASOLICITUD, " +
                "OC.IMPORTE, OC.MONEDA, OC.DOCSOLICITUD, OC.DOCCOTIZACION, OC.IDPROYECTO, OC.CODPROYECTO, OC.MENSAJE, OC.NOMPROYECTO, OC.PRESCANCELADO";
            tablaT = "ORDENCOMPRA_Cliente AS OC WITH (INDEX(idx1ORDENCOMPRA_Cliente)) " +
               "INNER JOIN Departamentos AS DEP ON OC.IDDEPARTAMENTO = DEP.idDepartamento " +
               "INNER JOIN admCatalogoProveedores AS PROV ON OC.IDPROVEEDOR = PROV.STCODIGO01 " +
               "LEFT JOIN USUARIO WITH (INDEX(idx1USUARIO)) ON OC.IDCLIENTE = USUARIO.IDCLIENTE AND OC.solicitante = USUARIO.idUsuario " +
               "LEFT JOIN ORDENCOMPRA_Requisicion AS OR_R WITH (INDEX(idx1ORDENCOMPRA_Requisicion)) ON OC.IDCLIENTE = OR_R.IDCLIENTE AND OC.IDORDENCOMPRA = OR_R.IDORDENCOMPRA AND OC.TIPOORDENCOMPRA = OR_R.TIPOORDENCOMPRA " +
               "AND OC.IDTIPOORDEN = OR_R.IDTIPOORDEN LEFT JOIN REQUISICION_Cliente AS R_C WITH (INDEX(idx1REQUISICION_Cliente)) ON OC.IDCLIENTE = R_C.IDCLIENTE AND OR_R.IDREQUISICION = R_C.IDREQUISICION";
            condicionT = "OC.Estatus = " + "'OC'";
            // With deptoGlobal and consultarTodos, results are limited to departments owned by the
            // user or orders requested by the user. With deptoGlobal alone there is no department
            // filter. Without deptoGlobal, only the department whose responsible is
            // iddepartamentoUsr is included.
            if (deptoGlobal)
            {
                if (consultarTodos)
                {
                    condicionT += " AND (DEP.idUsuario = " + idUsuario.ToString() +
                        " OR USUARIO.idUsuario = " + idUsuario.ToString() + ")";
                }
            }
            else
            {
                condicionT += " AND (DEP.IDRESPONSABLE = " + iddepartamentoUsr + ")";
            }

            // A nonzero idCotizacion narrows the result to that single order.
            if (idCotizacion != 0)
            {
                condicionT += " AND OC.IDORDEN = " + idCotizacion.ToString();
            }

            // Requiring positive R_C keys drops orders with no linked requisition, so the
            // requisition LEFT JOINs effectively act as inner joins.
            if (tieneSol)
            {
                condicionT += " AND R_C.IDCLIENTE > 0 AND R_C.IDREQUISICION > 0";
            }

            // ORDER BY travels inside the condition string, so it has to be the last thing
            // appended.
            condicionT += condicionAlmacen + " ORDER BY OC.IDORDEN";

            dt = objFunciones.getSelectQueryBusquedaGrid(tablaT, columnaT, condicionT, conexion);

            return dt;
        }
        /// <summary>
        /// Fills the quotations grid. It first asks for orders that have a linked requisition, with
        /// status "Completa".
        /// </summary>
        private void llenarCotizaciones(Boolean deptoGlobal)
        {
            Boolean band = true;
            string status = "Completa";
            DataTable dt;
            System.Data.SqlClient.SqlConnection conexionSQL = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

            dt = cotizaciones(deptoGlobal, true, conexionSQL);

            dgvCotizaciones.Enabled = true;
            dgvCotizaciones.RowHeadersVisible = false;
            dgvCotizaciones.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // Only a null result triggers the fallback. An empty table continues below and just
            // adds no rows.
            if (dt == null)
            {
                band = false;
                // When a quotation number was given and it exists in ORDENCOMPRA_Cliente, the
                // query is repeated without the requisition requirement, and the rows are marked
                // "CompletaSI". Otherwise the user is told the number is wrong.
                if (!numero.Equals(""))
                {
                    if (objFunciones.getSelectQueryId("ORDENCOMPRA_Cliente", "count(*)",
                    " WHERE Numero = " + numero, conexionSQL) > 0)
                    {
                        band = true;
                        status = "CompletaSI";
                        dt = cotizaciones(deptoGlobal, false, conexionSQL);
                    }
                    else
                    {
                        MessageBox.Show("Número de Cotización Incorrecto o Inexsistente.", "Sistema Presupuesto", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            // The connection is closed before the grid is filled, so nothing below touches the
            // database.
            objFuncionesConexionSQL.doCerrarConexionSQL(conexionSQL);

            if (band && dt != null)
            {
                camposExtras = new String[8];
                string GenerarCotizacion = "";
                // The grid is configured before any rows are added, because rows are added as
                // positional object arrays.
                ConfiguracionTablaDGVCotizaciones();
                foreach (DataRow dr in dt.Rows)
                {
                    // The stored currency text becomes a display symbol: "pesos" gives "$" and
                    // "dolares" gives "USD". The variable is declared outside the loop, so any
                    // other value keeps the previous row's symbol, or "" on the first row.
                    if (dr[11].ToString().Equals("pesos"))
                    {
                        GenerarCotizacion = "$";
                    }
                    else if (dr[11].ToString().Equals("dolares"))
                    {
                        GenerarCotizacion = "USD";
                    }
                    editable = false;

                    // The row has 20 cells. Cells 0–10 come from dr[0..10] with ID, number and
                    // amount parsed. Cells 11 and 12 are the status and the currency symbol in
                    // place of dr[11]. Cells 13–19 take dr[12..18]. The parses throw if the stored
                    // ID, number, date or amount text is not valid.
                    dgvCotizaciones.Rows.Add(new object[] {
                        int.Parse(dr[0].ToString()),
                        int.Parse(dr[1].ToString()),
                        dr[2].ToString(),
                        DateTime.Parse(dr[3].ToString()),
                        dr[4].ToString(),
                        dr[5].ToString(),
                        dr[6].ToString(),
                        dr[7].ToString(),
                        dr[8].ToString(),
                        dr[9].ToString(),
                        double.Parse(dr[10].ToString().Trim()),
                        status,//Estatus
                        GenerarCotizacion,//TipoMoneda
                        dr[12].ToString(),//DocReq
                        dr[13].ToString(),//Tipo
                        dr[14].ToString(),//TieneProv
                        dr[15].ToString(),//DocOC
                        dr[16].ToString(),//DocOCA
                        dr[17].ToString(),//RequiereApro
                        dr[18].ToString()//TIPOCLIENTE
                    });


                }

                // With exactly one row, sorting is turned off on every column.
                if (dgvCotizaciones.Rows.Count == 1)
                {
                    foreach (DataGridViewColumn item in dgvCotizaciones.Columns)
                    {
                        item.SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }
                // The order-check option is only usable when at least one quotation is listed.
                if (dgvCotizaciones.Rows.Count > 0)
                {
                    chkCOrdenCompra.Enabled = true;
                }
                else
                {
                    chkCOrdenCompra.Enabled = false;
                }
            }
            else
            {
                // The form closes when neither query produced a table.
                this.Close();
            }
        }

        private void llenarDepartamentos()
        {
            DataTable dt;
            string condicionUsr = "";
            System.Data.SqlClient.SqlConnection conexionSQL = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

            int idTipoUsuario = objFunciones.getSelectQueryInt("Usuario", "idTipoUsuario", "WHERE idUsuario = " + idUsuario.ToString(), conexionSQL);

            // Users of type 2 see their own departments plus those of child users flagged
            // CaptCompras = 1. Every other user sees only their own departments.
            if (idTipoUsuario == 2)
            {
                condicionUsr = "WHERE (idUsuario = " + idUsuario.ToString() + " OR idUsuario IN (SELECT idUsuario FROM Usuario WHERE CaptCompras = 1 AND usuarioPadre = " + idUsuario.ToString() + "))";
            }
            else
            {
                condicionUsr = "WHERE idUsuario = " + idUsuario.ToString();
            }

            cmbDepartamentos.DropDownWidth = 283;

            dt = objFunciones.getSelectQueryBusquedaGrid("Departamento",
                "idDepartamento, nombre", condicionUsr, conexionSQL);

            // When no rows come back, the combo keeps whatever source it had before.
            if (dt != null && dt.Rows.Count > 0)
            {
                // ValueMember and DisplayMember are set before DataSource so that binding uses
                // them at once. SelectedIndex = -1 then clears the automatic first selection.
                cmbDepartamentos.ValueMember = "idDepartamento";
                cmbDepartamentos.DisplayMember = "nombre";
                cmbDepartamentos.DataSource = dt.DefaultView;
                this.tamanoDropComboBox(dt, 1, cmbDepartamentos, 30);
                cmbDepartamentos.SelectedIndex = -1;
            }
            objFuncionesConexionSQL.doCerrarConexionSQL(conexionSQL);
        }

        private void llenarSolicitante()
        {
            DataTable dt;
            string condicionUsr = "";
            System.Data.SqlClient.SqlConnection conexionSQL = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

            int idTipoUsuario = objFunciones.getSelectQueryInt("Usuario", "idTipoUsuario", "WHERE idUsuario = " + idUsuario.ToString(), conexionSQL);

            condicionUsr = "";
            // Type 2 users are limited to themselves and their CaptCompras child users. Other
            // users get every user, because the condition then holds only the ORDER BY.
            if (idTipoUsuario == 2)
            {
                condicionUsr += " WHERE (U.idUsuario = " + idUsuario.ToString() + " OR U.idUsuario IN (SELECT idUsuario FROM Usuario WHERE CaptCompras = 1 AND usuarioPadre = " + idUsuario.ToString() + "))";
            }
            condicionUsr += " ORDER BY U.nombre";
            cmbSolicitante.DropDownWidth = 283;
            dt = objFunciones.getSelectQueryBusquedaGrid("Usuario U WITH (INDEX (idx1Usuario))", "U.idUsuario, U.nombre as nombre", condicionUsr, conexionSQL);

            if (dt != null && dt.Rows.Count > 0)
            {
                cmbSolicitante.ValueMember = "idUsuario";
                cmbSolicitante.DisplayMember = "nombre";
                cmbSolicitante.DataSource = dt.DefaultView;
                this.tamanoDropComboBox(dt, 1, cmbSolicitante, 30);
                cmbSolicitante.SelectedIndex = -1;
            }
            objFuncionesConexionSQL.doCerrarConexionSQL(conexionSQL);
        }

        /// <summary>
        /// Loads every provider with no filter, binding id and name and leaving nothing selected.
        /// </summary>
        private void llenarProveedores()
        {
            DataTable dt;
            string columna = "", tabla = "", condicion = "";
            System.Data.SqlClient.SqlConnection conexionSQL = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            columna = "idProveedor, nombre";
            tabla = "Proveedor WITH (INDEX (idx1PROVEEDOR))";
            condicion = "";
            cmbProveedores.DropDownWidth = 283;
            dt = objFunciones.getSelectQueryBusquedaGrid(tabla, columna, condicion, conexionSQL);
            if (dt != null && dt.Rows.Count > 0)
            {
                cmbProveedores.ValueMember = "idProveedor";
                cmbProveedores.DisplayMember = "nombre";
                cmbProveedores.DataSource = dt.DefaultView;
                this.tamanoDropComboBox(dt, 1, cmbProveedores, 30);
                cmbProveedores.SelectedIndex = -1;
            }
            objFuncionesConexionSQL.doCerrarConexionSQL(conexionSQL);
        }

        /// <summary>
        /// Copies five detail grid cells into a string table: cell 3 to Codigo, 5 to Nombre, 6 to
        /// Cantidad, 8 to Precio and 19 to Ext1. Each of those cells must hold a non-null value,
        /// because ToString is called on it directly.
        /// </summary>
        private DataTable llenarDataTable(DataGridView dgv)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Codigo");
            dt.Columns.Add("Nombre");
            dt.Columns.Add("Cantidad");
            dt.Columns.Add("Precio");
            dt.Columns.Add("Ext1");

            if (dgv.Rows.Count > 0)
            {
                foreach (DataGridViewRow row in dgv.Rows)
                {
                    dt.Rows.Add(row.Cells[3].Value.ToString(), row.Cells[5].Value.ToString(),
                        row.Cells[6].Value.ToString(), row.Cells[8].Value.ToString(), row.Cells[19].Value.ToString());
                }
            }
            return dt;
        }


        /// <summary>
        /// Writes the picker's value back to the current detail cell as text in the formFecPC
        /// format. Together with the leave handler below, this lets a floating picker edit date
        /// cells.
        /// </summary>
        private void cellDateTimePickerValueChanged(object sender, EventArgs e)
        {
            dgvDetalle.CurrentCell.Value = cellDateTimePicker.Value.ToString(formFecPC);
        }

        private void cellDatetTimePickerLeaver(object sender, EventArgs e)
        {
            cellDateTimePicker.Visible = false;
        }

        private void LlenarAlmacenes()
        {
            DataTable dt;
            System.Data.SqlClient.SqlConnection conexionSQL = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            cbAlmacen1.Enabled = true;
            string columnaT = "idAlmacen, Nombre as nombrealmacen";
            // The Status = 1 filter is placed in the table argument, so the condition argument can
            // hold only the ORDER BY.
            string tablaT = "Almacen where Status = 1";
            dt = objFunciones.getSelectQueryBusquedaGrid(tablaT, columnaT, " ORDER BY idAlmacen", conexionSQL);
            if (dt != null && dt.Rows.Count > 0)
            {
                // Unlike the other combos, DataSource is set first and the selection is not reset,
                // so the first active warehouse stays selected.
                cbAlmacen1.DataSource = dt;
                cbAlmacen1.ValueMember = "idAlmacen";
                cbAlmacen1.DisplayMember = "nombrealmacen";
                this.tamanoDropComboBox(dt, 1, cbAlmacen1, 30);
            }
            objFuncionesConexionSQL.doCerrarConexionSQL(conexionSQL);
        }

        /// <summary>
        /// Returns the day's exchange rate and also stores it in tcTemp. It tries today's exact
        /// rate first, then the latest rate dated on or before today, and falls back to "0.00" when
        /// neither exists.
        /// </summary>
        private float getTipoCambioDia()
        {
            float llenarTipoCambio = 0;

            System.Data.SqlClient.SqlConnection conexionSQL = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            string TipoCambio = objFunciones.getSelectQueryString("tc", "tc", "WHERE Fecha = '" +
              System.DateTime.Today.ToString(formato) + "'", conexionSQL);
            if (TipoCambio.Equals(""))
            {
                TipoCambio = objFunciones.getSelectQueryString("TC", "TOP 1 TC", "WHERE Fecha <= '" +
                System.DateTime.Today.ToString(formato) + "' ORDER BY Fecha DESC", conexionSQL);
                if (TipoCambio.Equals(""))
                {
                    TipoCambio = "0.00";
                }
            }



            // float.Parse uses the current culture's decimal separator to read the stored text.
            llenarTipoCambio = float.Parse(TipoCambio);
            tcTemp = llenarTipoCambio;
            return llenarTipoCambio;
        }

        /// <summary>
        /// Reads the two folder paths, for request documents and quotation documents, from
        /// cotizacion_configuracion into rutaDocSol and rutaDocCot. The query has no condition.
        /// </summary>
        private void cargarComboDocumentosSolicitud()
        {
            System.Data.SqlClient.SqlConnection conexionSQL = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

            this.rutaDocSol = objFunciones.getSelectQueryString("cotizacion_configuracion", "rutaDocSolicitud", "", conexionSQL);
            this.rutaDocCot = objFunciones.getSelectQueryString("cotizacion_configuracion", "rutaDocCotizacion", "", conexionSQL);


            objFuncionesConexionSQL.doCerrarConexionSQL(conexionSQL);
        }

        /// <summary>
        /// For a "Completa" quotation, every detail row is repriced from the order's price list.
        /// For any other status, only the totals are recalculated.
        /// </summary>
        private void actualizarPrecios()
        {
            if (txtEstatus.Text == "Completa")
            {
                int tipoMoneda = 0;

                // Pesos maps to currency id 1, and any other selection maps to 2.
                if (rbtnPesos.Checked)
                {
                    tipoMoneda = 1;
                }
                else
                {
                    tipoMoneda = 2;
                }

                try
                {
                    System.Data.SqlClient.SqlConnection conexionSQL = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

                    // The idLista of the current order names the price list used in every lookup
                    // below.
                    string tabla = objFunciones.getSelectQueryString("ORDENCOMPRA_Cliente", "idLista", "WHERE IdOrden = " + txtIdCotizacion.Text, conexionSQL);

                    decimal price;
                    for (int i = 0; i < dgvDetalle.Rows.Count; i++)
                    {
                        // The price is looked up by list, by the product in cell 2, and by
                        // currency.
                        price = objFunciones.getSelectQueryDecimal("listaprecios", "precio", "where idlista = " + tabla + " and idProducto = " + dgvDetalle.Rows[i].Cells[2].Value.ToString() + " and idmoneda = " + tipoMoneda.ToString(), conexionSQL);

                        // The invariant "0.00" format always writes a dot as the decimal mark, for
                        // example 12.5 becomes "12.50", whatever the machine's culture is.
                        dgvDetalle.Rows[i].Cells[7].Value = price.ToString("0.00", CultureInfo.InvariantCulture);

                        // The cell edit handler is called for column 7 of row i so that each row
                        // recalculates as if the user had typed the price.
                        dgvDetalle_CellEndEdit(null, new DataGridViewCellEventArgs(7, i));

                    }

                    objFuncionesConexionSQL.doCerrarConexionSQL(conexionSQL);
                    dgvDetalle.EndEdit();
                }
                catch (Exception)
                {

                }
            }
            else
            {
                this.CALCULATE_Totales();
            }
        }

        /// <summary>
        /// Returns the form to search mode. Search filters and the quotations grid are re-enabled,
        /// editing controls are locked, currency is reset to pesos, and the text boxes and detail
        /// grid are cleared.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            btnBuscar.Enabled = true;
            chkCotizacion.Enabled = true;
            txtCotizacionB.Enabled = true;
            chkDepartamento.Enabled = true;
            cmbDepartamentos.Enabled = true;
            chkFecha.Enabled = true;
            dtpFechaB.Enabled = true;
            chkProveedor.Enabled = true;
            cmbProveedores.Enabled = true;
            chkCOrdenCompra.Enabled = true;
            
            dgvCotizaciones.Enabled = true;
            btnAgregar.Enabled = false;
            btnEditar.Enabled = false;
            btnHistPrecios.Enabled = false;
            btnBorrarRen.Enabled = false;
            txtObservaciones.Enabled = false;
            btnCamExt.Enabled = false;
            txtRef.Enabled = false;
            rbtnPesos.Enabled = false;
            rbtnDolares.Enabled = false;
            rbtnPesos.Checked = true;
            dtpFechaEntrega.Enabled = false;
            txtImporte.Text = "";
            txtCotizacion.Text = "";
            txtProveedor.Text = "";
            txtObservaciones.Text = "";
            txtRef.Text = "";
            txtDocCot.Text = "";
            // The DataSource is cleared before Rows.Clear, because a DataGridView does not allow
            // clearing rows while it is data-bound.
            dgvDetalle.DataSource = null;
            dgvDetalle.Rows.Clear();
            dgvCotizaciones.Focus();
            cbAlmacen1.Enabled = false;
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            // All search logic lives in buscarCotizaciones, and this handler only triggers it.
            buscarCotizaciones();

        }
    }
}
