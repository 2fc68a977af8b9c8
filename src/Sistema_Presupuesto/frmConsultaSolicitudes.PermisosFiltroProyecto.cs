/*
 * Reads the current user's access settings for a company's accounting database and manages the
 * project filters on the three query tabs (solicitudes, cotizaciones and órdenes de compra). The
 * three SELECT methods share the form's empresa, idUsuario, conexion and querySB fields, and write
 * their results back into form fields for other code to read. Each project button opens the
 * FrmProyectos picker and stores the chosen project's ID, code and name in that tab's own fields.
 * It then reruns that tab's search. Each filter checkbox enables its button, or clears its fields
 * and searches again.
 */
using System;
using System.Data;
using System.Windows.Forms;
using OfficeOpenXml;
using OfficeOpenXml.Drawing;
using System.Drawing.Imaging;

namespace Sistema_Presupuesto
{
    public partial class frmConsultaSolicitudes : Form
    {
        /// <summary>
        /// Loads the user's four permission columns into dtConfigUsuarios. The table is replaced
        /// with an empty one first. If empresa is blank or the connection does not open, callers
        /// get an empty table rather than the previous user's data.
        /// </summary>
        private void SELECT_ConfiguracionUsuarios()
        {
            dtConfigUsuarios = new DataTable();
            querySB = new System.Text.StringBuilder();

            try
            {
                if (empresa.Trim().Length > 0)
                {
                    conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

                    // A connection that is not open is skipped without any message, so the result
                    // stays empty.
                    if (conexion.State == ConnectionState.Open)
                    {
                        querySB.Clear();
                        querySB.AppendLine("SELECT");
                        querySB.AppendLine("Usuarios.Acceso_Departamentos,");
                        querySB.AppendLine("Usuarios.Acceso_RequisicionSolicituds,");
                        querySB.AppendLine("Usuarios.Permisos_PermitirProyectosNoCorresponda,");
                        querySB.AppendLine("Usuarios.Permisos_UnicoSoloProy");
                        querySB.AppendLine("FROM Usuarios");
                        querySB.AppendLine(string.Format("WHERE Usuarios.IDUsuario = {0}", idUsuario));

                        dtConfigUsuarios = objFunciones.getSelectQueryBusquedaGrid(querySB.ToString(), conexion);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown to the user and not rethrown. If the query fails,
                // dtConfigUsuarios keeps the empty table created at the start.
                MessageBox.Show("Error: " + ex.Message, "AVISO", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Builds IDsDepartamentosAutorizadosUsuario as a comma-separated list of the user's
        /// department IDs. The string is reset to "" first, so no rows, a blank empresa or a closed
        /// connection all leave it empty.
        /// </summary>
        private void SELECT_IDDepartamentosUsuarios()
        {
            dtIDsDepartamentos = new DataTable();
            querySB = new System.Text.StringBuilder();
            IDsDepartamentosAutorizadosUsuario = "";

            try
            {
                if (empresa.Trim().Length > 0)
                {
                    conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

                    if (conexion.State == ConnectionState.Open)
                    {
                        querySB.Clear();
                        querySB.AppendLine("SELECT");
                        querySB.AppendLine("Usuarios.Acceso_IdDepartamento");
                        querySB.AppendLine("FROM Usuarios");
                        // Rows are returned only when the user's Acceso_Departamentos flag equals
                        // 1. A user without that flag ends with an empty list.
                        querySB.AppendLine("WHERE Usuarios.Acceso_Departamentos = 1");
                        querySB.AppendLine(string.Format("AND Usuarios.IDUsuario = {0}", idUsuario));

                        dtIDsDepartamentos = objFunciones.getSelectQueryBusquedaGrid(querySB.ToString(), conexion);

                        if (dtIDsDepartamentos != null && dtIDsDepartamentos.Rows.Count > 0)
                        {
                            foreach (DataRow dr in dtIDsDepartamentos.Rows)
                            {
                                // Only the first value is written without a leading comma. For
                                // example, rows 4 and then 9 give "4" and then "4,9".
                                IDsDepartamentosAutorizadosUsuario += IDsDepartamentosAutorizadosUsuario != "" ? string.Format(",{0}", dr[0]) : string.Format("{0}", dr[0]);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message, "AVISO", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Reads one column for the user into permiso through getSelectQueryString. Unlike the
        /// other two loaders, permiso is not reset first. A blank empresa or a closed connection
        /// leaves its earlier value in place.
        /// </summary>
        private void SELECT_Permisos()
        {
            querySB = new System.Text.StringBuilder();

            try
            {
                if (empresa.Trim().Length > 0)
                {
                    conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

                    if (conexion.State == ConnectionState.Open)
                    {
                        querySB.Clear();
                        querySB.AppendLine("SELECT");
                        querySB.AppendLine("Usuarios.Acceso_CodRequisicionSolicitud_Permiso");
                        querySB.AppendLine("FROM Usuarios");
                        querySB.AppendLine(string.Format("WHERE Usuarios.IDUsuario = {0}", idUsuario));

                        permiso = objFunciones.getSelectQueryString(querySB.ToString(), conexion);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message, "AVISO", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Opens the picker modally and acts only when its estatus is true. A cancelled dialog
        /// keeps the previous project and does not search. The values are read from the picker's
        /// current grid row after it closes.
        /// </summary>
        private void btnProyectoSolicitud_Click(object sender, EventArgs e)
        {
            FrmProyectos f = new FrmProyectos();
            f.empresa = empresa;
            f.ShowDialog();

            if (f.estatus)
            {
                // The ID cell must convert to an Int32, or Convert.ToInt32 throws here. This
                // handler has no catch around it.
                IDProyectoSolicitud = Convert.ToInt32(f.dgvProyectos.CurrentRow.Cells["ID"].Value);
                codigoProyectoSolicitud = f.dgvProyectos.CurrentRow.Cells["Codigo"].Value.ToString();
                nombreProyectoSolicitud = f.dgvProyectos.CurrentRow.Cells["Nombre"].Value.ToString();

                lblProyectoSolicitud.Text = codigoProyectoSolicitud + " - " + nombreProyectoSolicitud;

                SEARCH_Solicitud();
            }
        }

        /// <summary>
        /// Same pattern as the solicitud button, but it writes the cotización fields and label.
        /// Each tab therefore keeps its own project filter.
        /// </summary>
        private void btnProyectoCotizaciones_Click(object sender, EventArgs e)
        {
            FrmProyectos f = new FrmProyectos();
            f.empresa = empresa;
            f.ShowDialog();

            if (f.estatus)
            {
                IDProyectoCotizacion = Convert.ToInt32(f.dgvProyectos.CurrentRow.Cells["ID"].Value);
                codigoProyectoCotizacion = f.dgvProyectos.CurrentRow.Cells["Codigo"].Value.ToString();
                nombreProyectoCotizacion = f.dgvProyectos.CurrentRow.Cells["Nombre"].Value.ToString();

                lblProyectoCotizaciones.Text = codigoProyectoCotizacion + " - " + nombreProyectoCotizacion;

                SEARCH_Cotizaciones();
            }
        }

        /// <summary>
        /// Same pattern again, for the orden de compra fields, label and search.
        /// </summary>
        private void btnProyectoOrdenCompra_Click(object sender, EventArgs e)
        {
            FrmProyectos f = new FrmProyectos();
            f.empresa = empresa;
            f.ShowDialog();

            if (f.estatus)
            {
                IDProyectoOrdenCompra = Convert.ToInt32(f.dgvProyectos.CurrentRow.Cells["ID"].Value);
                codigoProyectoOrdenCompra = f.dgvProyectos.CurrentRow.Cells["Codigo"].Value.ToString();
                nombreProyectoOrdenCompra = f.dgvProyectos.CurrentRow.Cells["Nombre"].Value.ToString();

                lblProyectoOrdenCompra.Text = codigoProyectoOrdenCompra + " - " + nombreProyectoOrdenCompra;

                SEARCH_OrdenCompra();
            }
        }

        /// <summary>
        /// Checking the box only enables the picker button, and no search runs until a project is
        /// chosen. Unchecking resets the ID to 0, clears the code, name and label, disables the
        /// button and reruns the search.
        /// </summary>
        private void chkbFiltroProyectoSolicitud_Click(object sender, EventArgs e)
        {
            if (chkbFiltroProyectoSolicitud.CheckState == CheckState.Checked)
            {
                btnProyectoSolicitud.Enabled = true;
            }
            else
            {
                IDProyectoSolicitud = 0;
                codigoProyectoSolicitud = "";
                nombreProyectoSolicitud = "";
                lblProyectoSolicitud.Text = "";
                btnProyectoSolicitud.Enabled = false;

                SEARCH_Solicitud();
            }
        }

        /// <summary>
        /// Mirrors the solicitud checkbox for the cotizaciones tab and its fields.
        /// </summary>
        private void chkbProyectoCotizaciones_Click(object sender, EventArgs e)
        {
            if (chkbProyectoCotizaciones.CheckState == CheckState.Checked)
            {
                btnProyectoCotizaciones.Enabled = true;
            }
            else
            {
                IDProyectoCotizacion = 0;
                codigoProyectoCotizacion = "";
                nombreProyectoCotizacion = "";
                lblProyectoCotizaciones.Text = "";
                btnProyectoCotizaciones.Enabled = false;

                SEARCH_Cotizaciones();
            }
        }

        /// <summary>
        /// Mirrors the solicitud checkbox for the orden de compra tab and its fields.
        /// </summary>
        private void chkbProyectoOrdenCompra_Click(object sender, EventArgs e)
        {
            if (chkbProyectoOrdenCompra.CheckState == CheckState.Checked)
            {
                btnProyectoOrdenCompra.Enabled = true;
            }
            else
            {
                IDProyectoOrdenCompra = 0;
                codigoProyectoOrdenCompra = "";
                nombreProyectoOrdenCompra = "";
                lblProyectoOrdenCompra.Text = "";
                btnProyectoOrdenCompra.Enabled = false;

                SEARCH_OrdenCompra();
            }
        }

        /// <summary>
        /// Disposes the components container only when disposing is true and it exists. Base
        /// disposal always runs last so the form's own resources are released in every case.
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
