using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Windows.Forms.VisualStyles;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using OfficeOpenXml;

namespace Sistema_Presupuesto
{
    public partial class frmCapturaCotizacion : Form
    {
        #region funciones
        /// <summary>
        /// Hiding leaves the last label text in place. The text is only rewritten when onOff is
        /// true.
        /// </summary>
        private void mensajeEspera(Boolean onOff, String mensaje = "")
        {
            // Si onOff es true muestra el mensaje que le pasan en mensaje.
            if (onOff)
            {
                // An explicit null mensaje throws here; only "" or leaving the argument out gives
                // the default text.
                if (mensaje.Equals(""))
                {
                    espera.lblMensaje.Text = "Espera un momento por favor...";
                }
                else
                {
                    espera.lblMensaje.Text = mensaje;
                }
                espera.Visible = onOff;
            }
            else
            {
                espera.Visible = onOff;
            }
        }
        /// <summary>
        /// ESTA FUNCION CENTRA UN CONTROL EN UNA FORMA O DENTRO DE UN CONTROL MAYOR
        /// </summary>
        private void centraX(Form padre, Control hijo)
        {
            int pos_eje_x;
            int pos_eje_y;

            //Eje X: Tamaño de la Forma Padre's Width menos el Tamaño de la forma Hijo's Width entre 2
            pos_eje_x = (padre.Width / 2) - (hijo.Width / 2);
            //Eje Y: Tamaño de la Forma Padre's Height menos el Tamaño de la forma Hijo's Height entre 2
            pos_eje_y = (padre.Height / 2) - (hijo.Height / 2);
            //Igualar el tamaño del eje al calculo hecho
            hijo.Location = new Point(pos_eje_x, pos_eje_y);
        }
        #endregion

        #region reutilizar codigo
        private void cargarProductoPredProy(SqlConnection conBELRELIO)
        {
            String queryPto = "";
            conBELRELIO = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            if (tipoProy == 1)
            {
                // The Proyectos column is added only for tipoProy 1; otherwise an empty column
                // list is passed.
                queryPto = "pry_proyectos.nombre_contrato+' '+pry_proyectos.nombre_corto AS Proyectos,";
            }
            dtTempMovPres = objFunciones.getSelectQueryBusquedaGrid("", queryPto, "descripcion = 'TRABAJOS PRELIMINARES' AND pry_proyectos.id =" + idProy.ToString() + "", conBELRELIO);
            // dtTempMovPres keeps the result even when it is null or empty. The warning is the
            // only signal to the user.
            if (dtTempMovPres == null || (dtTempMovPres != null && dtTempMovPres.Rows.Count == 0))
            {
                MessageBox.Show("No se encontraron registros.", "CONSULTAR.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion
    }
}
