/*
 * Loads released purchase orders from the company's SQL Server database into the authorized-orders
 * grid, and keeps the form's grids current after edits or a refresh.
 * SELECT_OrdenesCompraAutorizadas builds its query text step by step, adding filters for the
 * license date, a configurable day range, today's releases and per-user destinations, then binds
 * the result and enables the fulfillment filter checkboxes. The refresh routines wrap each grid
 * reload between tomarMedidasColumnasDgv and asignarMedidasColumnasDgv, which share the single
 * arrColums buffer, so column widths survive the rebind. They also hold the shared refresh flag
 * true while they run, so the loader restores the saved chk1–chk3 states instead of checking the
 * 'all' filter. The other handlers open modal dialogs for budgets, quotation deletion and line
 * cancellation, and hide or show quotation rows.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.Text;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    public partial class frmMenuPrincipal : Form
    {
        /// <summary>
        /// Replaces dtOrdenesCompraAutorizadas with a fresh result and binds it to
        /// dgvOrdenesAutorizadas. Errors are shown in a message box and not thrown, so callers go
        /// on to reapply column widths even when the load fails. empresa selects the connection and
        /// IDUsuarioOrdenesCompraPorAutorizar drives the destination filter. datosExtra limits the
        /// results to today's releases and shows three extra columns, and espera wraps the work in
        /// the wait window, which the refresh callers leave off.
        /// </summary>
        private void SELECT_OrdenesCompraAutorizadas(string empresa, Int32 IDUsuarioOrdenesCompraPorAutorizar, bool datosExtra, bool espera)
        {
            if (espera)
            {
                ventanaEspera(true, true, "Obteniendo órdenes de compra autorizadas...");
            }

            ClsMetodos objMetodos = new ClsMetodos();

            StringBuilder consulta = new StringBuilder();
            DataTable dtUsuariosOrdenesAutorizadoPor = new DataTable();
            DataTable dtt = new DataTable();
            // The field is reset before the try, so after a failure it holds an empty table while
            // the grid still shows its previous source.
            dtOrdenesCompraAutorizadas = new DataTable();

            // Destination settings read from the first query: whether any destination groups
            // exist, whether this user has one, and the comma-separated user list.
            Boolean definirUsuariosOCP = false;
            Boolean definirDeptOCP = false;
            String definirDeptosOCP = "";
            // validarFecha is a form field, so it is cleared here; otherwise a license clause from
            // an earlier call would carry over when the current database has no expiry date.
            validarFecha = "";

            #region Consulta

            try
            {
                // A blank company identifier skips all database work and ends at the message in
                // the outer else branch.
                if (empresa.Trim().Length > 0)
                {
                    // The connection is kept in the form's conexion field and used by both queries
                    // below.
                    conexion = objFuncionesConexionSQL.doConexionSQLContabilidad("" + empresa);

                    if (conexion.State == ConnectionState.Open)
                    {
                        if (objMetodos.SELECTFechaVenceLicencia().Trim().Length > 0)
                        {
                            // The expiry date goes through formatoFechaPC and is written back into
                            // the SQL text in formatoFecha. The clause is stored here and appended
                            // after the main WHERE.
                            fechaVenceLicencia = formatoFechaPC(objMetodos.SELECTFechaVenceLicencia().Trim());
                            validarFecha = " AND (ISNULL(CAST(dbo.MFN_Cotizaciones.CC_Fecha AS DATETIME), '01/01/1900') >= '" + fechaVenceLicencia.ToString(formatoFecha) + "')";
                        }

                        #region Filter DD Autorizadas

                        consulta.Clear();

                        // Groups destination rows by user and authorizer, so the counts are over
                        // groups, not rows. Example: groups (5,2), (5,3) and (7,2) give CONTADOR
                        // 3, USER_ORDENES_DESTINO 2 for user 5, and USR_ST '5,5,7' in no fixed
                        // order. The aggregate always returns one row.
                        consulta.AppendLine("SELECT ");
                        consulta.AppendLine("	COUNT(*) AS CONTADOR, ");
                        consulta.AppendLine("	SUM(CASE WHEN T.OD_IdUsuarioOrdenesCompraAutorizadas = " + IDUsuarioOrdenesCompraPorAutorizar + " THEN 1 ELSE 0 END) AS USER_ORDENES_DESTINO, ");
                        consulta.AppendLine("	STRING_AGG(OD_IdUsuarioOrdenesCompraAutorizadas, ',') AS USR_ST ");
                        consulta.AppendLine (" FROM (SELECT OD_IdUsuarioOrdenesCompraAutorizadas ");
                        consulta.AppendLine (" FROM dbo.MFN_ORDENCOMPRA_DESTINOS LEFT JOIN dbo.MFN_ORDENCOMPRA_DETALLE_CAPTURA dcap ON dbo.MFN_ORDENCOMPRA_DESTINOS.OD_IdOrdenCompraCaptura = dcap.IdOrdenCompraCaptura inner join MFN_OrdenCompra_Captura d on dcap.IdOrdenCompraCaptura = d.IdOrdenCompraCaptura GROUP BY OD_IdUsuarioOrdenesCompraAutorizadas, OC_Autorizado ) AS T ");

                        // A null or empty result leaves all three destination settings at their
                        // defaults.
                        dtUsuariosOrdenesAutorizadoPor = objFunciones.getSelectQueryBusquedaGrid(consulta.ToString(), conexion);

                        if (dtUsuariosOrdenesAutorizadoPor != null && dtUsuariosOrdenesAutorizadoPor.Rows.Count > 0)
                        {
                            // Any non-zero group count turns destination filtering on, and 0
                            // leaves it off.
                            definirUsuariosOCP = Convert.ToBoolean(Convert.ToInt32(dtUsuariosOrdenesAutorizadoPor.Rows[0][0])); //Revisa si los destinos estan habilitados piara multiusuarios

                            if (definirUsuariosOCP)
                            {
                                // Read only when the count is non-zero, because SUM over no rows
                                // is NULL and would not convert to Int32.
                                definirDeptOCP = Convert.ToBoolean(Convert.ToInt32(dtUsuariosOrdenesAutorizadoPor.Rows[0][1]));//Pregunta si el usuario actual tiene asignado algún destino
                            }

                            // With no groups, STRING_AGG yields NULL, which ToString turns into an
                            // empty string.
                            definirDeptosOCP = dtUsuariosOrdenesAutorizadoPor.Rows[0][2].ToString();//Obtine los destinos que están habilitados
                        }

                        #endregion

                        consulta.Clear();
                        // DISTINCT removes only fully identical rows. An order with several detail
                        // lines that differ in amount or free fields still comes back once per
                        // distinct combination.
                        consulta.AppendLine("SELECT DISTINCT ");
                        consulta.AppendLine("	dbo.MFN_OrdenCompra_Captura.IdOrdenCompraCaptura, ");
                        consulta.AppendLine("	dbo.MFN_OrdenCompra_Captura.OC_Autorizado AS IDUSUARIO, ");
                        consulta.AppendLine("	dbo.MFN_OrdenCompra_Captura.OC_NumOrdenCompra AS NUMEROORDEN, ");
                        consulta.AppendLine("	dbo.CatUsuario.NOMBRE AS LIBERADOPOR, ");
                        consulta.AppendLine("	ISNULL(dbo.MFN_ORDENCOMPRA_IMPORTANTE.CatImportanteDesc, '') AS IMPORTANTE, ");
                        // Missing dates and times fall back to 1900-01-01 and '00:00', so these
                        // columns are never NULL.
                        consulta.AppendLine("	ISNULL(CAST(OC_FechaCreacion AS DATE), '1900-01-01') AS FECHACRE, ");
                        consulta.AppendLine("	ISNULL(format(dbo.MFN_OrdenCompra_Captura.OC_HoraCreacion, 'hh:mm'), '00:00') AS HORACRE, ");
                        consulta.AppendLine("	ISNULL(CAST(OC_Fecha AS DATE), '1900-01-01') AS FECHALIBERACIONOC, ");
                        consulta.AppendLine("	ISNULL(format(dbo.MFN_OrdenCompra_Captura.OC_Hora, 'hh:mm'), '00:00') AS HORALIBERACIONOC, ");
                        consulta.AppendLine("	dbo.MFN_OrdenCompra_Captura.OC_NotasInternas AS NOTAS, ");
                        consulta.AppendLine("	ISNULL(dbo.MF_Proveedor.NOMBRE, dbo.MFN_OrdenCompra_Captura.OC_NombreProveedorAbierto) AS PROVEEDOR, ");
                        consulta.AppendLine("	ISNULL(dbo.MFN_ORDENCOMPRA_TIPOS.CatTipoOrdenCompraDesc, '') AS TIPOOC, ");
                        consulta.AppendLine("	ISNULL(dbo.MF_SAT_c_Moneda.Clave, '') AS MONEDA, ");
                        // The amount is formatted in SQL as Mexican-peso currency text, for
                        // example 1234.5 becomes '$1,234.50', so this grid column holds strings,
                        // not numbers.
                        consulta.AppendLine("	ISNULL(FORMAT(dcap.OdImporteSinImpuestos, 'C', 'es-MX'), '$0.00') AS IMPORTECOMPRA, ");
                        consulta.AppendLine("	ISNULL(dbo.MFN_OrdenCompra_Captura.OdImporteFijo, '0.00') AS IMPORTEFIJO, ");
                        consulta.AppendLine("	dbo.MFN_OrdenCompra_Captura.OC_ComprasMultiusuario AS MULTIUSUARIO, ");
                        // Concatenates one tag for each import flag that is set. For example, the
                        // XML and PDF flags give 'XML PDF ', and no flags give an empty string.
                        consulta.AppendLine("	CASE  ");
                        consulta.AppendLine("		WHEN dbo.MFN_OrdenCompra_Captura.OC_ImportadoXml = 1 THEN 'XML ' ");
                        consulta.AppendLine("		ELSE '' ");
                        consulta.AppendLine("	END +  ");
                        consulta.AppendLine("	CASE WHEN dbo.MFN_OrdenCompra_Captura.OC_ImportadoCsv = 1 THEN 'XLSX ' ELSE '' END +  ");
                        consulta.AppendLine("	CASE WHEN dbo.MFN_OrdenCompra_Captura.OC_ImportadoViaPDF = 1 THEN 'PDF ' ELSE '' END +  ");
                        consulta.AppendLine("	CASE WHEN dbo.MFN_OrdenCompra_Captura.OC_ImportadoCorreo = 1 THEN 'CORREO' ELSE '' END AS TIPOIMPORTACION, ");
                        consulta.AppendLine("	dbo.MFN_OrdenCompra_Captura.OC_Numero AS NUMERO_OC, ");
                        consulta.AppendLine("	CAST(format(dbo.MFN_OrdenCompra_Captura.OC_S_Status, '#') AS INT) AS STATUS, ");
                        consulta.AppendLine("	ISNULL(Condiciones.CatCondicionesDesc, '') AS CONDICIONES, ");
                        consulta.AppendLine("	ISNULL(OD_CampoLibre_1, '') AS CAMPO_LIBRE_1, ");
                        consulta.AppendLine("	ISNULL(OD_CampoLibre_2, '') AS CAMPO_LIBRE_2, ");
                        consulta.AppendLine("	ISNULL(OD_CampoLibre_3, '') AS CAMPO_LIBRE_3, ");
                        consulta.AppendLine("	ISNULL(Cuentas.CatCuentasDesc, '') AS CUENTAS, ");
                        consulta.AppendLine("	ISNULL(dbo.MF_PROYECTO.NUMERO, '') AS PROYECTO, ");
                        consulta.AppendLine("	ISNULL(dbo.MF_PROYECTO.NOMBRE, '') AS PROYECTO_NOMBRE, ");
                        consulta.AppendLine("	ISNULL(dbo.MF_SAT_c_Moneda.Descripcion, '') AS MONEDA_DESC, ");
                        consulta.AppendLine("	ISNULL(dbo.MF_SAT_c_Moneda.c_Moneda, '') AS MONEDA_CLAVE, ");
                        // This correlated subquery, like the IDSolicitud one below, must return at
                        // most one row per order. Otherwise SQL Server rejects the whole query and
                        // the catch shows its message.
                        consulta.AppendLine("	(SELECT Rol FROM Usuarios_Roles_MF WHERE Id_Usr = dbo.MFN_OrdenCompra_Captura.OC_Autorizado) AS ROL, ");
                        consulta.AppendLine("	ISNULL(dcap.CampoLibreOrdenCompra_1, '') AS CAMPOLIBREOC_1, ");
                        consulta.AppendLine("	ISNULL(dcap.CampoLibreOrdenCompra_2, '') AS CAMPOLIBREOC_2, ");
                        consulta.AppendLine("	ISNULL(dbo.MFN_OrdenCompra_Captura.IdTipoCambioOC, '1') AS ID_TIPO_CAMBIO, ");
                        consulta.AppendLine("	ISNULL(dbo.MF_SAT_c_Moneda.t_TipoCambio, '') AS TIPO_CAMBIO, ");
                        consulta.AppendLine("	ISNULL(IdMotivoImportanteOC, '0') AS ID_DESCRI_IMP, ");
                        consulta.AppendLine("	ISNULL(CampoLibreOrdenCompra_3, '') AS CampoLibreOrdenCompra_3, ");
                        consulta.AppendLine("	ISNULL(CampoLibreOCI_CC, '') AS CampoLibreOCI_CC, ");
                        consulta.AppendLine("	ISNULL(dbo.MFN_OrdenCompra_Captura.SUCURSAL, '') AS SUCURSAL, ");
                        consulta.AppendLine("	ISNULL(dbo.MFN_OrdenCompra_Captura.Direccion1, '') AS DIRECCION1, ");
                        consulta.AppendLine("	ISNULL(dbo.MFN_OrdenCompra_Captura.Direccion2, '') AS DIRECCION2, ");
                        consulta.AppendLine("	ISNULL(dbo.MFN_OrdenCompra_Captura.Direccion3, '') AS DIRECCION3, ");
                        consulta.AppendLine("	ISNULL(dbo.MFN_OrdenCompra_Captura.Direccion4, '') AS DIRECCION4, ");
                        consulta.AppendLine("	ISNULL(dbo.MFN_OrdenCompra_Captura.Direccion5, '') AS DIRECCION5, ");
                        consulta.AppendLine("	ISNULL(dbo.MFN_OrdenCompra_Captura.Direccion6, '') AS DIRECCION6, ");
                        consulta.AppendLine("	ISNULL(dbo.MFN_OrdenCompra_Captura.CodPostal, '') AS CODPOSTAL, ");
                        consulta.AppendLine("	ISNULL(dbo.MFN_OrdenCompra_Captura.EXPORTADO_API, '') AS EXPORTADO_API ");
                        consulta.AppendLine("	,EvidenciaEvaluacionProveedores ");
                        consulta.AppendLine("	,EvidenciaEvaluacionProveedoresNombre ");

                        consulta.AppendLine("	, NumOCProvCaptu ");
                        consulta.AppendLine("	, FechaOCProvCaptu ");
                        consulta.AppendLine("	, HoraOCProvCaptu ");
                        consulta.AppendLine("	, OC_usr_mod ");
                        consulta.AppendLine("	, OC_fecha_mod ");
                        consulta.AppendLine("	, (SELECT IDSolicitud FROM OrdenesCompra WHERE IDOrdenCompra = dbo.MFN_OrdenCompra_Captura.IdOrdenCompraCaptura) AS IDSolicitud ");
                        consulta.AppendLine("	, dbo.MFN_OrdenCompra_Captura.Stado_oc, dbo.MFN_OrdenCompra_Captura.OC_S_Status AS Estatus, dbo.MFN_OrdenCompra_Captura.IdOrdenCompraCaptura AS Orden_Compra_Exenta, dbo.MFN_OrdenCompra_Captura.OC_NumOrdenCompra AS No_OC, dbo.MFN_OrdenCompra_Captura.OC_Tipo AS Tipo_OC, dbo.MFN_OrdenCompra_Captura.OC_Proyecto AS solicitudProyectoID ");
                        consulta.AppendLine("FROM ");
                        // NOLOCK reads past other transactions' locks, so rows that are being
                        // changed can be read in an uncommitted state.
                        consulta.AppendLine("	dbo.MFN_OrdenCompra_Captura WITH (NOLOCK) ");
                        consulta.AppendLine("	LEFT OUTER JOIN dbo.MF_Proveedor WITH (NOLOCK) ON dbo.MF_Proveedor.PROVEEDOR = dbo.MFN_OrdenCompra_Captura.OC_Proveedor ");
                        consulta.AppendLine("	LEFT OUTER JOIN dbo.MFN_ORDENCOMPRA_TIPOS WITH (NOLOCK) ON dbo.MFN_OrdenCompra_Captura.OC_Tipo = dbo.MFN_ORDENCOMPRA_TIPOS.IdCatTipoOrdenCompra ");
                        consulta.AppendLine("	LEFT OUTER JOIN dbo.MFN_ORDENCOMPRA_IMPORTANTE WITH (NOLOCK) ON dbo.MFN_OrdenCompra_Captura.OC_Importancia = dbo.MFN_ORDENCOMPRA_IMPORTANTE.CatImportanteId ");
                        consulta.AppendLine("	LEFT OUTER JOIN dbo.MFN_ORDENCOMPRA_DETALLE_CAPTURA dcap WITH (NOLOCK) ON dbo.MFN_OrdenCompra_Captura.IdOrdenCompraCaptura = dcap.IdOrdenCompraCaptura ");
                        consulta.AppendLine("	LEFT OUTER JOIN dbo.CatUsuario WITH (NOLOCK) on dbo.MFN_OrdenCompra_Captura.OC_Autorizado = idUsuario ");
                        consulta.AppendLine("	LEFT OUTER JOIN MFN_ORDENCOMPRA_CONDICIONES Condiciones WITH (NOLOCK) ON dbo.MFN_OrdenCompra_Captura.CC_Condiciones = Condiciones.CatCondicionesId  ");
                        consulta.AppendLine("	LEFT OUTER JOIN MFN_ORDENCOMPRA_CUENTAS Cuentas WITH (NOLOCK) ON dbo.MFN_OrdenCompra_Captura.CC_Cuentas = Cuentas.CatCuentasId ");
                        consulta.AppendLine("	LEFT OUTER JOIN dbo.MF_PROYECTO WITH (NOLOCK) ON dbo.MFN_OrdenCompra_Captura.OC_Proyecto = dbo.MF_PROYECTO.NUMERO ");
                        consulta.AppendLine("	LEFT OUTER JOIN dbo.MF_SAT_c_Moneda WITH (NOLOCK) ON dbo.MFN_OrdenCompra_Captura.IdTipoCambioOC = dbo.MF_SAT_c_Moneda.IdTipoMoneda ");
                        consulta.AppendLine("	LEFT OUTER JOIN MFN_ORDENCOMPRA_DESTINOS ON MFN_OrdenCompra_Captura.IdOrdenCompraCaptura = MFN_ORDENCOMPRA_DESTINOS.OD_IdOrdenCompraCaptura ");
                        // Together the two status conditions keep only orders with no rejection
                        // reason whose status lies between 3 and 8 and formats to 8.
                        consulta.AppendLine("WHERE ((dbo.MFN_OrdenCompra_Captura.OC_S_Status BETWEEN 3 AND 8) AND OC_MotivoRechazo IS NULL AND format(OC_S_Status, '#') = 8) ");

                        // The stored license clause begins with AND, so it extends this WHERE.
                        if (validarFecha.Trim().Length > 0)
                        {
                            consulta.AppendLine("	" + validarFecha);
                        }
                        
                        // With the day range active, the lower bound is fechaConRango unless
                        // provieneMasDocs asks for older documents. In that case ranDiasDocExtra
                        // grows by ranDiasDoc, twice on first use. Example: ranDiasDoc 30 and
                        // ranDiasDocExtra 0 give 60, so the bound is today minus 60 days, and the
                        // next request gives 90.
                        if(activarRangoDiasDocumentos)
                        {
                            String fechaL = fechaConRango;
                            if (provieneMasDocs)
                            {
                                if (ranDiasDocExtra == 0) { ranDiasDocExtra += ranDiasDoc; }
                                ranDiasDocExtra += ranDiasDoc;//Suma los dias de acurdo a lo configurado

                                DateTime hoy = DateTime.Today;
                                hoy = hoy.AddDays(-ranDiasDocExtra);
                                fechaL = hoy.ToString(formatoFecha);

                                // Clearing the flag makes a later plain reload go back to
                                // fechaConRango, while ranDiasDocExtra keeps its accumulated value
                                // for the next request.
                                provieneMasDocs = false;
                            }

                            // The bound is compared as a quoted literal in formatoFecha, so that
                            // format must be one SQL Server can parse as a date.
                            consulta.AppendLine("	AND (ISNULL(CAST(dbo.MFN_OrdenCompra_Captura.OC_Fecha AS DATETIME), '01/01/1900') >= '" + fechaL + "')");
                        }
                        
                        if (datosExtra)
                        {
                            // Keeps only orders whose release date is today.
                            consulta.AppendLine("	AND CAST(OC_Fecha AS DATE) = CAST(GETDATE() AS DATE) AND OC_S_Status = 8 ");
                        }

                        //parámetro multidestinos
                        if (definirUsuariosOCP)
                        {
                            // When the user owns a destination, only orders with a destination row
                            // for that user remain. In this branch the user's id is always in the
                            // aggregated list, so the IN test narrows nothing beyond the equality.
                            // When destinations exist but none belongs to the user, no destination
                            // filter is added.
                            if (definirDeptOCP)
                            {
                                consulta.AppendLine(" AND MFN_OrdenCompra_Captura.IdOrdenCompraCaptura IN (SELECT OD_IdOrdenCompraCaptura FROM dbo.MFN_ORDENCOMPRA_DESTINOS WHERE OD_IdUsuarioOrdenesCompraAutorizadas IN(" + definirDeptosOCP + ")" + string.Format(" AND OD_IdUsuarioOrdenesCompraAutorizadas = {0})", IDUsuarioOrdenesCompraPorAutorizar));
                            }
                        }
                        else
                        {
                            // Reached only when there are no destination groups or the first query
                            // gave nothing. In both cases the list is empty, so only whitespace is
                            // appended.
                            consulta.AppendLine("	" + definirDeptosOCP);
                        }

                        // HORALIBERACIONOC is the formatted 'hh:mm' text, so orders released on
                        // the same date sort by that string.
                        consulta.AppendLine("ORDER BY ");
                        consulta.AppendLine("	OC_Fecha DESC, HORALIBERACIONOC DESC");

                        dtOrdenesCompraAutorizadas = objFunciones.SELECT_DataTable(consulta.ToString(), conexion);

                        #region Llena grid y realiza acciones extras importantes

                        // The grid is bound first so that the row count and the column lookups
                        // below see the new data. autorizadas keeps the count for the rest of the
                        // form.
                        this.dgvOrdenesAutorizadas.DataSource = dtOrdenesCompraAutorizadas;
                        this.lblCantidadOA.Text = dgvOrdenesAutorizadas.Rows.Count.ToString();
                        autorizadas = dgvOrdenesAutorizadas.Rows.Count;

                        // These columns are looked up by name, so they must stay in the select
                        // list. A missing one throws and the catch reports it.
                        dgvOrdenesAutorizadas.Columns["CAMPO_LIBRE_3"].Visible = datosExtra;
                        dgvOrdenesAutorizadas.Columns["CAMPOLIBREOC_1"].Visible = datosExtra;
                        dgvOrdenesAutorizadas.Columns["CAMPOLIBREOC_2"].Visible = datosExtra;

                        // The fulfillment filter checkboxes are usable only when there are rows to
                        // filter.
                        if (autorizadas > 0)
                        {
                            this.chkFTodos.Enabled = true;
                            this.chkFSurtidos.Enabled = true;
                            this.chkFParciales.Enabled = true;
                            this.chkFNoSurtidos.Enabled = true;

                            // A normal load checks the 'all' filter. During a refresh, where
                            // callers set refresh, the saved chk1–chk3 states are put back
                            // instead.
                            if (!refresh)
                            {
                                this.chkFTodos.Checked = true;
                            }
                            else
                            {
                                chkFSurtidos.Checked = chk1;
                                chkFParciales.Checked = chk2;
                                chkFNoSurtidos.Checked = chk3;
                            }
                        }
                        else
                        {
                            this.chkFTodos.Enabled = false;
                            this.chkFSurtidos.Enabled = false;
                            this.chkFParciales.Enabled = false;
                            this.chkFNoSurtidos.Enabled = false;
                        }

                        #endregion

                        // The connection is closed here, at the end of the successful path.
                        objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
                    }
                    else
                    {
                        MessageBox.Show("No fué posible realizar la conexión con la base de datos, favor de intentar nuevamente.\nSi el error persiste contactar al Administrador.", "Mensaje del sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show("No fué posible obtener el identificador de la conexión a la base de datos, favor de informar al administrador.", "Mensaje del sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // Any failure, including SQL errors from the built text, is reported and
                // swallowed, so the wait window below is still closed.
                MessageBox.Show("Mensaje: " + ex.Message, "Mensaje del sistema", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            #endregion

            if (espera)
            {
                ventanaEspera(false, false, "");
            }
        }

        /// <summary>
        /// Rewrites the CAMPO_LIBRE_3 code of each row in place. '01', '02' and '04' become
        /// 'ENVIADO', '03' becomes 'ERROR CORREO', and any other value, empty included, stays as it
        /// is. The table must have that column or the first row throws. An empty table is left
        /// unchanged.
        /// </summary>
        private void corregirEstusCorreo(DataTable dtt)
        {
            if (dtt.Rows.Count > 0)
            {
                foreach (DataRow dtr in dtt.Rows)
                {
                    switch (dtr["CAMPO_LIBRE_3"].ToString())
                    {
                        case "01":
                            dtr["CAMPO_LIBRE_3"] = "ENVIADO";
                            break;
                        case "02":
                            dtr["CAMPO_LIBRE_3"] = "ENVIADO";
                            break;
                        case "03":
                            dtr["CAMPO_LIBRE_3"] = "ERROR CORREO";
                            break;
                        case "04":
                            dtr["CAMPO_LIBRE_3"] = "ENVIADO";
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Reloads grids while keeping their column widths, with refresh held true so the
        /// authorized-orders load restores the filter checkbox states. With f5 false every grid is
        /// reloaded in turn. With f5 true only the grid chosen by lblCantidadSA's selected index is
        /// reloaded, inside the wait window.
        /// </summary>
        private void accionRefresh(Boolean f5 = false)
        {
            this.refresh = true;

            if (!f5)
            {
                // Each capture, load and restore triple must finish before the next one starts,
                // because all of them share the single arrColums buffer.
                tomarMedidasColumnasDgv(dgvSolicitudes);
                SELECT_Solicitudes(empresa, idUsuario);
                asignarMedidasColumnasDgv(dgvSolicitudes);

                tomarMedidasColumnasDgv(dgvSolicitudesAutorizadas);
                SELECT_SolicitudesAutorizadas(empresa, idUsuario);
                asignarMedidasColumnasDgv(dgvSolicitudesAutorizadas);

                tomarMedidasColumnasDgv(dgvCotizacionesCapturadas);
                SELECT_CotizacionesCapturadas(empresa, idUsuario);

                // Reloading makes 'APLICADA' rows visible again, so the without-order filter is
                // reapplied when that option is enabled and checked.
                if (rbSinOrdenCompraCC.Enabled && rbSinOrdenCompraCC.Checked)
                {
                    filtrarCotizaciones(dgvCotizacionesCapturadas);
                }

                asignarMedidasColumnasDgv(dgvCotizacionesCapturadas);

                // Pending orders are reloaded only while the authorize menu item is hidden.
                if (!tsmiAutorizarOrdenes.Visible)
                {
                    tomarMedidasColumnasDgv(dgvOrdenesCompraPorAutorizar);
                    SELECT_OrdenesCompraPorAutorizar(empresa, idUsuario);
                    asignarMedidasColumnasDgv(dgvOrdenesCompraPorAutorizar);
                }

                tomarMedidasColumnasDgv(dgvOrdenesAutorizadas);
                // espera is false because this method manages the wait window itself. datosExtra
                // follows chkPedCot.
                SELECT_OrdenesCompraAutorizadas(empresa, idUsuario, chkPedCot.Checked, false);

                // The saved filter flags are pushed back into the checkboxes, and the filter is
                // run again, only when at least one flag is set.
                if (chk1 || chk2 || chk3 || chk4)
                {
                    chkFSurtidos.Checked = chk1;
                    chkFParciales.Checked = chk2;
                    chkFNoSurtidos.Checked = chk3;
                    chkConformidad.Checked = chk4;

                    FILTER_OrdenesAutorizadas();
                }

                asignarMedidasColumnasDgv(dgvOrdenesAutorizadas);
            }
            else
            {
                // The wait window appears only on this single-grid path. The full reload above
                // runs without it.
                ventanaEspera(true, true, "Refrescando el sistema...");

                // Indexes 0 to 4 pick the requests, authorized requests, quotations, pending
                // orders or authorized orders grid. Any other index reloads nothing.
                switch (lblCantidadSA.SelectedIndex)
                {
                    case 0:
                        tomarMedidasColumnasDgv(dgvSolicitudes);
                        SELECT_Solicitudes(empresa, idUsuario);
                        asignarMedidasColumnasDgv(dgvSolicitudes);
                        break;
                    case 1:
                        tomarMedidasColumnasDgv(dgvSolicitudesAutorizadas);
                        SELECT_SolicitudesAutorizadas(empresa, idUsuario);
                        asignarMedidasColumnasDgv(dgvSolicitudesAutorizadas);
                        break;
                    case 2:
                        tomarMedidasColumnasDgv(dgvCotizacionesCapturadas);
                        SELECT_CotizacionesCapturadas(empresa, idUsuario);

                        // Unlike the full reload, this path tests only Checked, not Enabled,
                        // before filtering.
                        if (rbSinOrdenCompraCC.Checked)
                        {
                            filtrarCotizaciones(dgvCotizacionesCapturadas);
                        }

                        asignarMedidasColumnasDgv(dgvCotizacionesCapturadas);
                        break;
                    case 3:
                        tomarMedidasColumnasDgv(dgvOrdenesCompraPorAutorizar);
                        SELECT_OrdenesCompraPorAutorizar(empresa, idUsuario);
                        asignarMedidasColumnasDgv(dgvOrdenesCompraPorAutorizar);
                        break;
                    case 4:
                        tomarMedidasColumnasDgv(dgvOrdenesAutorizadas);
                        SELECT_OrdenesCompraAutorizadas(empresa, idUsuario, chkPedCot.Checked, false);

                        if (chk1 || chk2 || chk3 || chk4)
                        {
                            chkFSurtidos.Checked = chk1;
                            chkFParciales.Checked = chk2;
                            chkFNoSurtidos.Checked = chk3;
                            chkConformidad.Checked = chk4;

                            FILTER_OrdenesAutorizadas();
                        }

                        asignarMedidasColumnasDgv(dgvOrdenesAutorizadas);
                        break;
                }

                ventanaEspera(false, false, "");
            }

            // Cleared so that later ordinary loads check the 'all' filter again.
            this.refresh = false;
        }

        /// <summary>
        /// Copies each column's current width into a new arrColums array, replacing whatever the
        /// previous call stored. Example: widths 80, 120 and 60 give {80, 120, 60}; a grid with no
        /// columns gives an empty array.
        /// </summary>
        private void tomarMedidasColumnasDgv(DataGridView dgv)
        {
            Int32 cantidadColumnas = dgv.ColumnCount;

            arrColums = new Int32[cantidadColumnas];

            for (Int32 i = 0; i <= (cantidadColumnas - 1); ++i)
            {
                arrColums[i] = dgv.Columns[i].Width;
            }
        }

        /// <summary>
        /// Writes the widths from the last capture back by position. arrColums must have at least
        /// as many entries as the grid now has columns, or the indexing throws; extra entries are
        /// ignored. Each call must pair with a capture of the same grid, since the buffer is
        /// shared.
        /// </summary>
        private void asignarMedidasColumnasDgv(DataGridView dgv)
        {
            Int32 cantidadColumnas = dgv.ColumnCount;

            for (Int32 i = 0; i <= (cantidadColumnas - 1); ++i)
            {
                dgv.Columns[i].Width = arrColums[i];
            }
        }

        /// <summary>
        /// Shows the deletion dialog modally, then passes its modCot result to actualizarEliCot
        /// before disposing it. Grids are therefore updated only after the dialog closes.
        /// </summary>
        private void tsmiEliminarCot_Click(object sender, EventArgs e)
        {
            frmEliminarSolicitudes eliminarCotizaciones = new frmEliminarSolicitudes(empresa, 2);
            eliminarCotizaciones.ShowDialog();

            actualizarEliCot(eliminarCotizaciones.modCot);
            eliminarCotizaciones.Dispose();
        }

        /// <summary>
        /// CheckedChanged also fires when the button is cleared, so the work runs only when it
        /// becomes checked. It turns the without-order flag off and shows the hidden rows again.
        /// </summary>
        private void rbCTodas_CheckedChanged(object sender, EventArgs e)
        {
            if (rbTodasCC.Checked)
            {
                filtroSinOC = false;
                quitarFiltroDgvEC(dgvCotizacionesCapturadas);
            }
        }

        /// <summary>
        /// Makes every row visible again. The current cell is cleared before each change, in the
        /// same way as in filtrarCotizaciones.
        /// </summary>
        private void quitarFiltroDVG(DataGridView dGV)
        {
            Int32 grvT = dGV.Rows.Count;

            for (Int32 i = 0; i <= (grvT - 1); ++i)
            {
                dGV.CurrentCell = null;
                dGV.Rows[i].Visible = true;
            }
        }

        /// <summary>
        /// Runs only when the option becomes checked. It sets the without-order flag and hides the
        /// applied quotations.
        /// </summary>
        private void rbCOrdenCompra_CheckedChanged(object sender, EventArgs e)
        {
            if (rbSinOrdenCompraCC.Checked)
            {
                filtroSinOC = true;
                filtrarCotizaciones(dgvCotizacionesCapturadas);
            }
        }

        /// <summary>
        /// Hides each row whose column 11 reads 'APLICADA' without removing it from the data; other
        /// rows keep their current visibility. Column 11 is positional, so reordering the quotation
        /// columns changes what is tested, and a null cell value throws.
        /// </summary>
        private void filtrarCotizaciones(DataGridView dGV)
        {
            if (dGV.Rows.Count > 0)
            {
                Int32 cantidadFilas = dGV.Rows.Count;

                for (Int32 i = 0; i <= cantidadFilas - 1; ++i)
                {
                    if (dGV.Rows[i].Cells[11].Value.ToString().Equals("APLICADA"))
                    {
                        // DataGridView throws when asked to hide the row that holds the current
                        // cell, so the selection is cleared first.
                        dGV.CurrentCell = null;
                        dGV.Rows[i].Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Opens the budget form modally. The add and modify handlers differ only in the first
        /// constructor argument, true here and false below.
        /// </summary>
        private void tsmiAgregarPresupuesto_Click(object sender, EventArgs e)
        {
            frmPresupuestos frmP = new frmPresupuestos(true, empresa, formatoFecha, idUsuario);
            frmP.ShowDialog();

            frmP.Dispose();
        }

        private void tsmiModificarPresupuesto_Click(object sender, EventArgs e)
        {
            frmPresupuestos frmP = new frmPresupuestos(false, empresa, formatoFecha, idUsuario);
            frmP.ShowDialog();

            frmP.Dispose();
        }

        /// <summary>
        /// Opens the order-line cancellation dialog modally. No grid is reloaded after it closes.
        /// </summary>
        private void tsmiCancelarLineaDeOC_Click(object sender, EventArgs e)
        {
            frmOrdenCompraCancela frmC = new frmOrdenCompraCancela(empresa, formatoFecha, idUsuario);
            frmC.ShowDialog();
        }

        private void catálogosToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reloads pending and authorized requests after an edit, but only while lblCantidadSA is
        /// visible and only when modDoc reports a change. refresh is set for the duration either
        /// way.
        /// </summary>
        private void actualizarSolicitudes(bool modDoc)
        {
            if (lblCantidadSA.Visible)
            {
                this.refresh = true;

                if (modDoc)
                {
                    ventanaEspera(true, true, "Espérate un momento por favor, actualizando solicitudes...");

                    tomarMedidasColumnasDgv(dgvSolicitudes);
                    SELECT_Solicitudes(empresa, idUsuario);
                    asignarMedidasColumnasDgv(dgvSolicitudes);

                    tomarMedidasColumnasDgv(dgvSolicitudesAutorizadas);
                    SELECT_SolicitudesAutorizadas(empresa, idUsuario);
                    asignarMedidasColumnasDgv(dgvSolicitudesAutorizadas);

                    ventanaEspera(false, false, "");
                }

                this.refresh = false;
            }
        }

        /// <summary>
        /// rechDoc adds the pending-request grid to the reload, while modDoc alone reloads only
        /// authorized requests. Quotations are reloaded in either case, with the without-order
        /// filter reapplied.
        /// </summary>
        private void acutilizarSolicitudesAutorizadas(bool modDoc, bool rechDoc)
        {
            if (lblCantidadSA.Visible)
            {
                this.refresh = true;

                if (modDoc || rechDoc)
                {
                    ventanaEspera(true, true, "Espérate un momento por favor, actualizando solicitudes...");

                    if (rechDoc)
                    {
                        tomarMedidasColumnasDgv(dgvSolicitudes);
                        SELECT_Solicitudes(empresa, idUsuario);
                        asignarMedidasColumnasDgv(dgvSolicitudes);

                        tomarMedidasColumnasDgv(dgvSolicitudesAutorizadas);
                        SELECT_SolicitudesAutorizadas(empresa, idUsuario);
                        asignarMedidasColumnasDgv(dgvSolicitudesAutorizadas);
                    }
                    else
                    {
                        tomarMedidasColumnasDgv(dgvSolicitudesAutorizadas);
                        SELECT_SolicitudesAutorizadas(empresa, idUsuario);
                        asignarMedidasColumnasDgv(dgvSolicitudesAutorizadas);
                    }

                    tomarMedidasColumnasDgv(dgvCotizacionesCapturadas);
                    SELECT_CotizacionesCapturadas(empresa, idUsuario);

                    if (rbSinOrdenCompraCC.Enabled && rbSinOrdenCompraCC.Checked)
                    {
                        filtrarCotizaciones(dgvCotizacionesCapturadas);
                    }

                    asignarMedidasColumnasDgv(dgvCotizacionesCapturadas);

                    ventanaEspera(false, false, "");
                }

                this.refresh = false;
            }
        }

        /// <summary>
        /// After a quotation change, reloads quotations, pending orders and authorized orders.
        /// Authorized orders load with datosExtra false whatever chkPedCot shows, and the saved
        /// fulfillment filters are not run again here.
        /// </summary>
        private void actualizarCotizaciones(bool modDoc)
        {
            if (lblCantidadSA.Visible)
            {
                this.refresh = true;

                if (modDoc)
                {
                    ventanaEspera(true, true, "Espérate un momento por favor, actualizando solicitudes...");

                    tomarMedidasColumnasDgv(dgvCotizacionesCapturadas);
                    SELECT_CotizacionesCapturadas(empresa, idUsuario);

                    if (rbSinOrdenCompraCC.Enabled && rbSinOrdenCompraCC.Checked)
                    {
                        filtrarCotizaciones(dgvCotizacionesCapturadas);
                    }

                    asignarMedidasColumnasDgv(dgvCotizacionesCapturadas);

                    tomarMedidasColumnasDgv(dgvOrdenesCompraPorAutorizar);
                    SELECT_OrdenesCompraPorAutorizar(empresa, idUsuario);
                    asignarMedidasColumnasDgv(dgvOrdenesCompraPorAutorizar);

                    tomarMedidasColumnasDgv(dgvOrdenesAutorizadas);
                    SELECT_OrdenesCompraAutorizadas(empresa, idUsuario, false, false);
                    asignarMedidasColumnasDgv(dgvOrdenesAutorizadas);

                    ventanaEspera(false, false, "");
                }

                this.refresh = false;
            }
        }

        /// <summary>
        /// rechDoc reloads quotations as well as pending orders, while modDoc alone reloads only
        /// pending orders. Authorized orders then load with datosExtra false, and the saved
        /// fulfillment filters are reapplied as in accionRefresh.
        /// </summary>
        private void actualizarOC(bool modDoc, bool rechDoc)
        {
            if (lblCantidadSA.Visible)
            {
                this.refresh = true;

                if (modDoc || rechDoc)
                {
                    ventanaEspera(true, true, "Espérate un momento por favor, actualizando solicitudes...");

                    if (rechDoc)
                    {
                        tomarMedidasColumnasDgv(dgvCotizacionesCapturadas);
                        SELECT_CotizacionesCapturadas(empresa, idUsuario);

                        if (rbSinOrdenCompraCC.Enabled && rbSinOrdenCompraCC.Checked)
                        {
                            filtrarCotizaciones(dgvCotizacionesCapturadas);
                        }

                        asignarMedidasColumnasDgv(dgvCotizacionesCapturadas);

                        tomarMedidasColumnasDgv(dgvOrdenesCompraPorAutorizar);
                        SELECT_OrdenesCompraPorAutorizar(empresa, idUsuario);
                        asignarMedidasColumnasDgv(dgvOrdenesCompraPorAutorizar);
                    }
                    else
                    {
                        tomarMedidasColumnasDgv(dgvOrdenesCompraPorAutorizar);
                        SELECT_OrdenesCompraPorAutorizar(empresa, idUsuario);
                        asignarMedidasColumnasDgv(dgvOrdenesCompraPorAutorizar);
                    }

                    tomarMedidasColumnasDgv(dgvOrdenesAutorizadas);
                    SELECT_OrdenesCompraAutorizadas(empresa, idUsuario, false, false);

                    if (chk1 || chk2 || chk3 || chk4)
                    {
                        chkFSurtidos.Checked = chk1;
                        chkFParciales.Checked = chk2;
                        chkFNoSurtidos.Checked = chk3;
                        chkConformidad.Checked = chk4;

                        FILTER_OrdenesAutorizadas();
                    }

                    asignarMedidasColumnasDgv(dgvOrdenesAutorizadas);

                    ventanaEspera(false, false, "");
                }

                this.refresh = false;
            }
        }
    }
}
