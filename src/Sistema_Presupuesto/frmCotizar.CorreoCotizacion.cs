/*
 * Handles the quotation side of frmCotizar: it looks up suppliers as code boxes lose focus,
 * filters the supplier grid, writes quotation header and detail rows, rejects or annotates a
 * request, and emails a generated quotation PDF. Sending runs in this order: crearReporte builds
 * the PDF from the quotation tables, objFunciones.doEnviarCorreoCotizacion mails it, then a
 * Notificaciones row is written for each recipient and the quotation's Estado is updated. Values
 * are concatenated into SQL text, so free text goes through comillas first. Most methods open
 * their own connection for the form's empresa through objFuncionesConexionSQL; the two insert
 * methods use the caller's connection.
 */
using Microsoft.Reporting.WinForms;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    public partial class frmCotizar : Form
    {
        /// <summary>
        /// Passes slot "2" and the typed code to buscarProveedor; the handlers for boxes 3 and 4 do
        /// the same with their own slot number.
        /// </summary>
        private void txtCod2_Leave(object sender, EventArgs e)
        {
            buscarProveedor("2", txtCod2.Text);
        }

        private void txtCod3_Leave(object sender, EventArgs e)
        {
            buscarProveedor("3", txtCod3.Text);
        }

        private void txtCod4_Leave(object sender, EventArgs e)
        {
            buscarProveedor("4", txtCod4.Text);
        }

        private void txtBuscar_KeyUp(object sender, KeyEventArgs e)
        {
                     
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Doubles every single quote so the text can sit inside a quoted SQL or RowFilter literal.
        /// cont counts the quotes already inserted, because each insertion shifts later positions
        /// in cadenaNueva one place past the same position in texto. Example: "O'Neil's" has quotes
        /// at x=1 and x=6; the first insert at 1 gives O''Neil's, and the second at 6+1=7 gives
        /// O''Neil''s. An empty string comes back empty; a null throws on texto.Length.
        /// </summary>
        private string comillas(string texto)
        {
            string cadenaNueva = texto;
            int cont = 0;
            for (int x = 0; x <= texto.Length - 1; x++)
            {
                if (texto[x].Equals('\''))
                {
                    cadenaNueva = cadenaNueva.Insert((x + cont), "'");
                    cont++;
                }
            }
            return cadenaNueva;
        }

        /// <summary>
        /// Inserts one Cotizaciones row on the caller's connection and returns idcotizacion
        /// unchanged, so the caller chooses the id. codDepartamento fills both Departamento and
        /// CodigoUnimed, and codProveedor fills both CodigoProveedor and Proveedor.
        /// </summary>
        private int doInsertCotizacion(int idcotizacion, int idSolicitud, string codDepartamento, string codProveedor, string prioridad, SqlConnection conexion)
        {
            int id = 0;
            string tabla, campo, consulta;
            string rutaArchivo = "";
            string rutaArchivo2 = "";
            string depto = "";
            string fecha = DateTime.Now.ToString(formatoFecha);
            string observaciones = comillas(txtObservaciones.Text);

            rutaArchivo = comillas(ArchDirectSolTemp);
            rutaArchivo2 = comillas(ArchDirectCotTemp);
            // The department comes from the Proveedores row whose CodProveedor equals
            // codDepartamento, and it is stored in CodigoUnimed2.
            depto = objFunciones.getSelectQueryString("Proveedores", "Departamento", "CodProveedor = '" + codDepartamento + "'", conexion);
            if (depto.Equals(""))
            {
                // When no department is set, depto is replaced by that supplier's CodigoUnimed for
                // the warning text. That value stays in depto and is inserted as CodigoUnimed2;
                // the row is still written.
                depto = objFunciones.getSelectQueryString("Proveedores", "CodigoUnimed", "CodProveedor = '" + codDepartamento + "'", conexion);
                MessageBox.Show("El proveedor " + depto + " No Tiene Un Departamento Configurado!", "Atención!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            tabla = "Cotizaciones";
            campo = "IDCotizacion,IDSolicitudCot,Departamento,Fecha,CodigoProveedor,CodigoUsuario,Prioridad,Observaciones,Estado,FechaAutorizacion,RutaArchivoSolicitud,RutaArchivoCotizado,CodigoUnimed,Proveedor,CodigoUnimed2,Proveedor2,ObsCotizacion1,ObsCotizacion2,ObsCotizacion3,MantenimientoOfertaHasta,PlazoEntrega,CondicionesPago,FechaEntrega,IDProyecto";
            // Values follow campo by position, 24 in all, and Estado starts at 0. camposExtras
            // needs at least eight entries, and entries 0–6 go to Proveedor2 through
            // CondicionesPago. Entry 7 must match formFecPC, or ParseExact throws FormatException
            // before anything is inserted.
            consulta = idcotizacion + ", " + idSolicitud + ",'" + codDepartamento + "','" + fecha + "','" + codProveedor + "','" + IDUsuarioSolicito + "','" + prioridad + "','" + observaciones + "',0,'" + DateTime.ParseExact("01-01-1871", "dd-MM-yyyy", null).ToString(formatoFecha) + "','" + rutaArchivo + "','" + rutaArchivo2 + "','" + codDepartamento + "','" + codProveedor + "','" + depto + "','" + camposExtras[0] + "','" + camposExtras[1] + "','" + camposExtras[2] + "','" + camposExtras[3] + "','" + camposExtras[4] + "','" + camposExtras[5] + "','" + camposExtras[6] + "','" + DateTime.ParseExact(camposExtras[7], formFecPC, null).ToString(formatoFecha) + "'," + idProy;
            objFunciones.setInsertQuery(tabla, campo, consulta, conexion);
            id = idcotizacion;

            return id;
        }

        /// <summary>
        /// Writes one Cotizaciones_det row for each table row whose column 0 reads as true. Columns
        /// are read by position: 1 is the detail id, 2 the article (stored as IDVersion), 3 the
        /// quantity, 4 the description and 8 the unit. Column 0 must hold "True" or "False" text;
        /// an empty or DBNull cell makes Convert.ToBoolean throw. Precio is written as an empty
        /// string, so each new line starts without a price.
        /// </summary>
        private void doInsertarDetalle(int idCotizacion, string codigoProveedor, SqlConnection conexion, DataTable dgvDetalleProv)
        {
            for (int i = 0; i <= dgvDetalleProv.Rows.Count - 1; i++)
            {
                if (Convert.ToBoolean(dgvDetalleProv.Rows[i][0].ToString()) == true)
                {
                    string articulo = dgvDetalleProv.Rows[i][2].ToString();
                    string cantidad = dgvDetalleProv.Rows[i][3].ToString();
                    string prec = "";
                    string idDet = dgvDetalleProv.Rows[i][1].ToString();
                    string desc = dgvDetalleProv.Rows[i][4].ToString();
                    string unidad = dgvDetalleProv.Rows[i][8].ToString();
                    unidad = comillas(unidad);
                    desc = comillas(desc);

                    string tabla = "Cotizaciones_det";
                    string campo = "IDCotizacion,CodigoProveedor,IDDetSolicitudCot,Precio,Descripcion,IDVersion,Unidad,Cantidad";
                    string indice = idCotizacion + ",'" + codigoProveedor + "','" + idDet + "','" + comillas(prec) + "','" + desc + "','" + articulo + "','" + unidad + "','" + cantidad + "'";
                    objFunciones.setInsertQuery(tabla, campo, indice, conexion);
                }
            }
        }

        private void btnRechazar_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Marks the SolM request as Rechazado with the authorizing user, then removes its
        /// quotations. Detail rows go first because they are found through a subquery on
        /// Cotizaciones; if the headers were deleted first, the subquery would find nothing and the
        /// details would remain.
        /// </summary>
        private void doUpdate(int usrAutorizado, int id)
        {
            string tabla, campo, indice;
            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            tabla = "SolM";
            campo = "ITEstatus = 'Rechazado', ITUsuarioIDAutoriza=" + usrAutorizado;
            indice = "Where idSolicitud=" + id;
            objFunciones.setUpdateQuery(tabla, campo, indice, conexion);
            objFunciones.setDeleteQuery("Cotizaciones_det", "IDCotizacion IN (SELECT IDCotizacion FROM Cotizaciones WHERE IDSolicitudCot=" + id + ")", conexion);
            objFunciones.setDeleteQuery("Cotizaciones", "IDSolicitudCot=" + id, conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
        }

        private void doUpdate2(int usrAutorizado, int id, string observaciones)
        {
            string tabla, campo, indice;
            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            tabla = "SolM";
            // Puts observaciones and a space in front of the current observ1; ISNULL turns a null
            // column into empty text. Example: existing "A" plus observaciones "B" gives "B A",
            // and a null observ1 gives "B ".
            campo = "observ1='" + observaciones + " ' + ISNULL(observ1, ''), ITUsuarioIDAutoriza=" + usrAutorizado;
            indice = "Where idSolicitud=" + id;
            objFunciones.setUpdateQuery(tabla, campo, indice, conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
        }

        /// <summary>
        /// Returns true only when the mail helper reports success. An empty correo shows a message
        /// and returns false without building a report. An empty report path also returns false and
        /// leaves Estado as it is. A successful send writes one notification per address and sets
        /// Estado to 1; a failed send sets Estado to 22.
        /// </summary>
        private bool doEnviarCotizacionPorCorreo(int idCotizacion, int tipoEnvio, string proveedor, string correo, string CCcorreo, string proyectoMandar)
        {
            bool enviado = false;
            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

            if (correo != "")
            {
                string archivoFuente = crearReporte(idCotizacion);
                if (!archivoFuente.Equals(""))
                {
                    objFunciones.IDUsuarioSesion = IDUsuarioSolicito;
                    objFunciones.empresaConexion = empresa;

                    // The IDSolicitudCot lookup uses the idCotizacion value, the same key
                    // crearReporte uses for CorreoUsuario.
                    string CorreoUsuario = objFunciones.getSelectQueryString("SolicitudCot", "CorreoUsuario", "IDSolicitudCot = " + idCotizacion.ToString() + "", conexion);

                    // Obtiene la configuración de correo para Compras
                    DataTable dtCorreo = objFunciones.getSelectQueryBusquedaGrid("UsuariosArchivos", " * ", "ConfiguracionCorreo = 1 AND CodigoUsuario =" + idUsuario.ToString(), conexion);
                    // Obtiene la configuración de correo
                    DataTable dtUsuariosNotificacionCOmpras = ObtenerConfiguracionCorreo();
                    // The first argument is the form's idSolicitud field rather than the
                    // idCotizacion parameter.
                    enviado = objFunciones.doEnviarCorreoCotizacion(idSolicitud.ToString(), CorreoUsuario, correo, CCcorreo, archivoFuente, dtCorreo, dtUsuariosNotificacionCOmpras, proyectoMandar);
                    if (enviado == true)
                    {
                        string tipoDocumentoNotificacion = "";
                        if (dtUsuariosNotificacionCOmpras != null && dtUsuariosNotificacionCOmpras.Rows.Count > 0)
                        {
                            // Only the first configured notification address is kept; it becomes
                            // correoSalida for every notification below.
                            tipoDocumentoNotificacion = dtUsuariosNotificacionCOmpras.Rows[0]["CorreoElectronico"].ToString();
                        }

                        // Split keeps empty entries and does not trim them, so "a@x; b@y;" gives
                        // "a@x", " b@y" and "", and each one gets an insert. Split always returns
                        // at least one element.
                        string[] correos = correo.Trim().Split(';');

                        if (correos.Length != 0)
                        {
                            foreach (string item in correos)
                            {                                    
                                // The fourth argument "2" selects the ENVIÓ CORREO legend and
                                // color in INSERT_Notificaciones.
                                INSERT_Notificaciones(idCotizacion.ToString(), idUsuario.ToString(), item, "2", tipoDocumentoNotificacion);
                            }
                        }
                        // -- Actualizar
                        objFunciones.setUpdateQuery("Cotizaciones", "Estado=1", "Where IDCotizacion=" + idCotizacion.ToString(), conexion);
                    }
                    else
                    {
                        objFunciones.setUpdateQuery("Cotizaciones", "Estado=22", "Where IDCotizacion=" + idCotizacion.ToString(), conexion);
                    }
                }
            }
            else
            {
                MessageBox.Show("No existe Un Correo Valido Para El Proveedor " + proveedor + " Que se Manipulo.", "Atención!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }


            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            return enviado;
        }

        /// <summary>
        /// Insert a la tabla de Notificaciones 
        /// </summary>
        /// <param name="tipoDocumentoNotificacion">2 es para enviar correo SALIDA y 3 es para recibir correo ENTRADA </param>
        public void INSERT_Notificaciones(string IDSolicitud, string IDUsuario, string correoElectronico, string tipoDocumentoNotificacion, string correoSalida)
        {
            // Builds a single T-SQL batch that declares the color and legend and then inserts one
            // Notificaciones row, and runs it on a freshly opened connection. Exceptions are
            // caught and shown in a message box, so callers never see a failure.
            StringBuilder sb = new StringBuilder();
            ClsMetodos clsMetodos = new ClsMetodos();
            SqlConnection conexionSql = new SqlConnection();
            try
            {
                // A blank empresa shows an error and inserts nothing.
                if (empresa.Trim().Length > 0)
                {
                    // Abrir conexión
                    conexionSql = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

                    if (conexionSql != null && conexionSql.State == System.Data.ConnectionState.Open)
                    {
                        string color = "";
                        string leyenda = "";
                        // A value other than "1", "2" or "3" leaves both strings empty, giving the
                        // color "#" and an empty legend in the body.
                        switch (tipoDocumentoNotificacion)
                        {
                            case "1":
                                color = "FF0000";
                                leyenda = "SE AUTORIZÓ EN EL SISTEMA";
                                break;
                            case "2":
                                color = "6AD840";
                                leyenda = "ENVIÓ CORREO";
                                break;
                            case "3":
                                color = "3544BA";
                                leyenda = "RECIBIÓ CORREO";
                                break;
                        }

                        // The color and legend are T-SQL variables so the HTML body below can be
                        // joined on the server.
                        sb.AppendLine("DECLARE @Color VARCHAR(10) = '#" + color + "'");
                        sb.AppendLine("DECLARE @Leyenda VARCHAR(100) = '" + leyenda + "'");
                        sb.AppendLine("INSERT INTO Notificaciones");
                        sb.AppendLine("(TipoDocumento,Cuerpo,IDDocumento, ");
                        sb.AppendLine("IDUsuario,FechaRegistro,CorreoElectronico,CorreoElectronicoSalida) ");
                        sb.AppendLine("VALUES(16, ");
                        // Inside the literal, ''' ends the text with an escaped quote, so case "2"
                        // stores <font color = '#6AD840'>ENVIÓ CORREO</font>.
                        sb.AppendLine("' <br>ESTIMADO USUARIO:<strong><font color = ''' + @Color + '''>' + @Leyenda + '</font></strong><br> APROVÓ', ");
                        // IDSolicitud and IDUsuario go in unquoted, so they must be numeric text.
                        sb.AppendLine(" " + IDSolicitud + ",");
                        sb.AppendLine(" " + IDUsuario + ",");
                        sb.AppendLine(" '" + DateTime.Now.ToString(formatoFecha) + "',");
                        sb.AppendLine(" '" + comillas(correoElectronico) + "',");
                        sb.AppendLine(" '" + comillas(correoSalida) + "')");


                        objFunciones.setInsertQuery(sb.ToString(), conexionSql);
                        objFuncionesConexionSQL.doCerrarConexionSQL(conexionSql);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Error al conectarse a la base de datos", "Notificaciones de Compras", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("No se detecto empresa en el formulario decisiones", "Notificaciones de Compras", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error al conectarse a la base de datos " + ex.Message, "Notificaciones de Compras", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


        }

        /// <summary>
        /// Loads the quotation's lines joined to products and units and shows them in frmReporte.
        /// It then writes a PDF under the executable's folder and returns its path, or "" when no
        /// rows match. The joins match Cotizaciones_det.Unidad to UNIDAD_MEDIDA.DESCRIPCION and
        /// IDVersion to PRODUCTOS.Producto, so a line with no matching unit or product is left out
        /// of the report.
        /// </summary>
        private string crearReporte(int idCotizacion)
        {
            string tabla, indice, consulta;
            SqlConnection conexion = null;
            string filePath = "";
            DataTable dtGlobal = new DataTable();
            conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

            //Pestaña Cotizaciones
            tabla = "Cotizaciones c, Cotizaciones_det d, PRODUCTOS a, UNIDAD_MEDIDA u";
            indice = " c.IDCotizacion,d.CodigoProveedor,c.Proveedor,u.CLAVE AS UnidadCodigo,u.DESCRIPCION AS UnidadMedida,a.Producto AS Codigo,d.Cantidad,d.Descripcion,d.Precio";
            consulta = "c.IDCotizacion=d.IDCotizacion and d.Unidad=u.DESCRIPCION and d.IDVersion=a.Producto and c.IDCotizacion = " + idCotizacion.ToString();
            dtGlobal = objFunciones.getSelectQueryBusquedaGrid(tabla, indice, consulta, conexion);

            if (dtGlobal != null && dtGlobal.Rows.Count > 0)
            {
                string rutaReporte = objFunciones.getSelectQueryString("UsuariosArchivos", "Ruta", "", conexion);
                int idEncabezado = objFunciones.getSelectQueryId("SolicitudCot", "IDEncabezado", "IDSolicitudCot = " + idCotizacion.ToString() + "", conexion);

                if (idEncabezado == 0)
                {
                    idEncabezado = objFunciones.getSelectQueryBusqueda("Sys_GlobalConfigFormatos", "MAX(IDEncabezado)", "IDFormatoReporte = 4", conexion);
                }

                // The header description is chosen by the form's idUsuario.
                string depto = objFunciones.getSelectQueryString("ReporteEncabezado", "Descripcion", "CodigoUsuario = " + idUsuario.ToString(), conexion);
                string emailFromGenero = objFunciones.getSelectQueryString("SolicitudCot", "CorreoUsuario", "IDSolicitudCot = " + idCotizacion.ToString() + "", conexion);
                objFuncionesConexionSQL.doCerrarConexionSQL(conexion);

                string nombreArchivoReporte = Path.GetDirectoryName(Application.ExecutablePath);
                string fechaArchivo = DateTime.Now.ToString("dd_MM_yyyy");

                // The name holds the id and the day in dd_MM_yyyy form, so a second report for the
                // same quotation on the same day targets the same file.
                filePath = nombreArchivoReporte + "/Local/Cotización_" + idCotizacion.ToString() + "_Aprobada_" + fechaArchivo + ".pdf";
                // CreateDirectory does nothing when the Local folder already exists.
                Directory.CreateDirectory(nombreArchivoReporte + "/Local");

                frmReporte frmReporteRequi = new frmReporte(rutaReporte, dtGlobal, depto, "", empresa);
                // ShowDialog blocks until the user closes the preview; the PDF is written only
                // afterwards.
                frmReporteRequi.ShowDialog();

                frmReporteRequi.generarPDF(filePath);
                return filePath;
            }
            else
            {
                MessageBox.Show("No se Encontraron Datos Para Generar el Reporte", "Atención!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return "";
            }
        }

        /// <summary>
        /// Método para obtener los correos a notificar de UsuariosArchivosNotifiaciones
        /// en la base de datos de Contabilidad
        /// </summary>
        private System.Data.DataTable ObtenerConfiguracionCorreo()
        {
            SqlConnection conexion;
            DataTable dtCorreo = null;
            string tabla = "";
            string indice = "";
            string consulta = "";
            conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            indice = "CorreoElectronico";
            tabla = " UsuariosArchivosNotifiaciones ";
            consulta = "";
            // The empty condition returns CorreoElectronico from every row;
            // doEnviarCotizacionPorCorreo uses only the first.
            dtCorreo = objFunciones.getSelectQueryBusquedaGrid(tabla, indice, consulta, conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            return dtCorreo;
        }


      
        /// <summary>
        /// Filters dtProveedores in memory on each change, matching the text anywhere in the code,
        /// description or RFC. Blank text sets an empty filter, which shows every row. comillas is
        /// needed because RowFilter literals escape quotes by doubling them, as SQL does.
        /// </summary>
        private void txtBuscar_TextChanged(object sender, EventArgs e)
        {
            string consulta = "";
            if (dtProveedores != null && dtProveedores.Rows.Count > 0)
            {
                if (txtBuscar.Text.Trim().Length > 0)
                {
                    string filtro = comillas(txtBuscar.Text);
                    consulta = "( CodProveedor LIKE '%" + filtro + "%' OR Descripcion LIKE '%" + filtro + "%' OR Rfc LIKE '%" + filtro + "%' )";
                }
                dtProveedores.DefaultView.RowFilter = consulta;
            }
        }

        private void doImprimirSolicitud()
        {
            DataTable dtGlobal = new DataTable();
            string consulta, depto;
            int idRpt;
            int idSol;
            // A non-numeric request number returns without showing anything.
            if (!int.TryParse(txtSolicitud.Text.Trim(), out idSol)) return;
                //Extraer datos principales para reporte
                SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                // The inner join drops requests whose UsuarioGenero has no Vendedores row, which
                // leaves the report table empty.
                string tabla = "SolicitudCot as cot inner join Vendedores as ven on cot.UsuarioGenero=ven.IDVendedor ";
                string indice = " cot.IDSolicitudCot,cot.Fecha,cot.Observaciones,cot.CodigoUsuario, cot.Prioridad, cot.MotivoCompra,cot.IDProyecto,ven.MostrarNombre,ven.RutaFoto";
                string consulta2 = "IDSolicitudCot=" + idSol;
                dtGlobal = objFunciones.getSelectQueryBusquedaGrid(tabla, indice, consulta2, conexion);

                consulta = objFunciones.getSelectQueryString("UsuariosArchivos", "Ruta", "", conexion);
                idRpt = objFunciones.getSelectQueryId("SolicitudCot", "IDEncabezado", "IDSolicitudCot=" + idSol, conexion);
                // If the request has no IDEncabezado (0), the highest one configured for
                // IDFormatoReporte 3 is used; its description becomes the report header.
                if (idRpt == 0) idRpt = objFunciones.getSelectQueryBusqueda("Sys_GlobalConfigFormatos", "MAX(IDEncabezado)", "IDFormatoReporte = 3", conexion);
                depto = objFunciones.getSelectQueryString("ReporteEncabezado", "Descripcion", "IDEncabezado = " + idRpt, conexion);
                objFuncionesConexionSQL.doCerrarConexionSQL(conexion);

                frmReporte frmReporteRequi = new frmReporte(consulta, dtGlobal, depto, "", empresa);
                frmReporteRequi.ShowDialog();

        }

    }

}
