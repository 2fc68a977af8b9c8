/*
 * Looks up one quotation by the id in idCotizacion, using the accounting database of the company
 * named in empresa. It reads the quotation's type, client, latest remission folio, date, user and
 * entry time, and binds the result to the requests notification grid. Every failure path ends in
 * an error message box instead of an exception. The class also releases its designer components
 * when the form is disposed.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace Sistema_Presupuesto {
    public partial class frmCapturaCotizacion : Form
    {
        /// <summary>
        /// Both empresa and idCotizacion must be set before calling. The grid is only rebound when
        /// rows come back, so an unknown id leaves whatever the grid already showed.
        /// </summary>
        public void SELECT_Notificaciones() {
            StringBuilder sbQuery = new StringBuilder();
            ClsMetodos objClsMetodos = new ClsMetodos();

            System.Data.SqlClient.SqlConnection conexionBaseDatosSQLDW = new System.Data.SqlClient.SqlConnection();
            System.Data.DataTable dtbConsulta = new System.Data.DataTable();

            try {

                // A blank or whitespace-only company name skips the connection attempt and goes
                // straight to the error message in the else branch.
                if (empresa.Trim().Length > 0) {

                    //Abrimos la conexión
                    conexionBaseDatosSQLDW = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                    // The query runs only on a connection that came back open; otherwise nothing
                    // is read and the grid is untouched.
                    if (conexionBaseDatosSQLDW != null && conexionBaseDatosSQLDW.State == ConnectionState.Open) {
                        sbQuery.AppendLine("--SOLICITUDES--");
                        sbQuery.AppendLine("SELECT ");
                        sbQuery.AppendLine("     cot.NCotizacionID");
                        sbQuery.AppendLine("     ,tp.Descripcion AS 'Tipo'");
                        sbQuery.AppendLine("    , mc.NombreClienteID as 'Cliente'");
                        // The subquery picks one 'R' folio row for the quotation's operation, the
                        // one with the highest secuencia, and joins its clave and secuencia with a
                        // space. For example, clave "R1" with secuencias 1 and 2 gives "R1 2".
                        // With no such row, Remision is NULL.
                        sbQuery.AppendLine("     ,(select top (1) (clave + ' ' + ISNULL(secuencia,'')) from clsCotizacionRemisionOrden where IdOperacion = cot.IdOperacion and TipoFolio = 'R' and secuencia <> 'NULL' order by Secuencia desc) AS 'Remision'");
                        sbQuery.AppendLine("     , cot.Fecha");
                        sbQuery.AppendLine("     , cot.UsuarioID");
                        sbQuery.AppendLine("     , cot.FechaAlta");
                        sbQuery.AppendLine("     , cot.Hora");
                        sbQuery.AppendLine("FROM clsCotizacion cot");
                        sbQuery.AppendLine("     INNER JOIN mtoTipoPartida tp");
                        sbQuery.AppendLine("          ON cot.NTipoPartidaID = tp.NTipoPartidaID");
                        sbQuery.AppendLine("     INNER JOIN mtoClientes mc");
                        sbQuery.AppendLine("          ON cot.IdCliente = mc.IdCliente");
                        sbQuery.AppendLine("WHERE cot.NCotizacionID = @idCotizacion");
                                                
                        using (System.Data.SqlClient.SqlCommand cmdConsulta = new System.Data.SqlClient.SqlCommand(sbQuery.ToString(), conexionBaseDatosSQLDW)) {
                            // The id travels as a command parameter rather than being concatenated
                            // into the SQL text.
                            cmdConsulta.Parameters.AddWithValue("@idCotizacion", idCotizacion);
                            using (System.Data.SqlClient.SqlDataAdapter daConsulta = new System.Data.SqlClient.SqlDataAdapter(cmdConsulta)) {
                                // A fresh table on each call keeps rows from a previous search out
                                // of the result.
                                dtbConsulta = new System.Data.DataTable();
                                daConsulta.Fill(dtbConsulta);
                            }
                        }
                        if (dtbConsulta != null && dtbConsulta.Rows.Count > 0) {
                            dgvNotificacionSolicitudes.DataSource = dtbConsulta;
                        }

                        //Cerramos la conexion
                        objFuncionesConexionSQL.doCerrarConexionSQL(conexionBaseDatosSQLDW);

                    }
                    else {

                        System.Windows.Forms.MessageBox.Show("ERROR DE CONEXION A SQL", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }


                }
                else {
                    System.Windows.Forms.MessageBox.Show("LA CONEXION AL SERVIDOR ES NULA", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            catch (Exception ex) {
                // Errors from the connection helper, the query or the binding all land here and
                // surface only as a message.
                System.Windows.Forms.MessageBox.Show("Ocurrió un error al realizar la búsqueda: " + ex.Message, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // Designer-created components are released only on an explicit dispose, not from a
            // finalizer.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
