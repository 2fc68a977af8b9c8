using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

// Clase para manejar la configuración y edición de los montos de autorización en el sistema de presupuesto
namespace Sistema_Presupuesto
{
    public partial class frmMontos : Form
    {
        // Evento que se dispara cuando se cambia el estado del CheckBox de autorización 4
        private void chkAutorizacion4_CheckedChanged(object sender, EventArgs e)
        {
            // Checking shows only authorization 4's lists and hides those of 1–3, 5 and 6, so one
            // authorization is edited at a time. Unchecking hides 4 and shrinks the form when no
            // other list remains visible.
            if (this.chkAutorizacion4.Checked)
            {
                // Muestra controles relacionados con la selección de usuarios
                this.gbSeleccionarUsuarios.Visible = true;
                this.lblDisponibles.Visible = true;
                this.lblPermisos.Visible = true;
                this.gbSeleccionarUsuarios.Text = "*** Selección de Usuarios de Autorización 4 ***"; // Título para el grupo de selección de usuarios

                // Muestra controles específicos para la autorización 4
                this.dgDisponibles4.Visible = true; // Muestra usuarios disponibles para autorización 4
                this.btnAsignarMonto4.Visible = true; // Muestra botón para asignar monto autorización 4
                this.dgAutorizados4.Visible = true; // Muestra usuarios autorizados para autorización 4
                this.btnVer4.Enabled = true; // Habilita el botón para ver configuraciones de autorización 4
                this.txtFirmas4.Visible = true; // Muestra el campo de texto para ingresar las firmas requeridas para autorización 4

                // Oculta controles relacionados con otras autorizaciones
                this.dgDisponibles1.Visible = false;
                this.btnAsignarMonto1.Visible = false;
                this.dgAutorizados1.Visible = false;
                this.txtFirmas1.Visible = false;
                this.dgDisponibles2.Visible = false;
                this.btnAsignarMonto2.Visible = false;
                this.dgAutorizados2.Visible = false;
                this.txtFirmas2.Visible = false;
                this.dgDisponibles3.Visible = false;
                this.btnAsignarMonto3.Visible = false;
                this.dgAutorizados3.Visible = false;
                this.txtFirmas3.Visible = false;
                this.dgDisponibles5.Visible = false;
                this.btnAsignarMonto5.Visible = false;
                this.dgAutorizados5.Visible = false;
                this.txtFirmas5.Visible = false;
                this.dgDisponibles6.Visible = false;
                this.btnAsignarMonto6.Visible = false;
                this.dgAutorizados6.Visible = false;
                this.txtFirmas6.Visible = false;
            }
            else
            {
                // Oculta controles asociados a la autorización 4
                this.dgDisponibles4.Visible = false;
                this.btnAsignarMonto4.Visible = false;
                this.dgAutorizados4.Visible = false;
                this.btnVer4.Enabled = false;
                this.txtFirmas4.Visible = false;

                // Verifica si otras autorizaciones están visibles
                doVerificarAutorizaciones();

                // Si ninguna autorización está visible, ajusta el tamaño y posición del formulario
                if (!this.dgDisponibles1.Visible && !this.dgDisponibles2.Visible && !this.dgDisponibles3.Visible && !this.dgDisponibles5.Visible && !this.dgDisponibles6.Visible)
                {
                    // 620 x 441 is the compact size used when no user lists are shown. yaCentrado
                    // lets the form recenter only once, until it is set true again.
                    this.Size = new Size(620, 441); // Ajusta el tamaño del formulario
                    if (yaCentrado == true)
                    {
                        // Centra el formulario si es la primera vez
                        this.CenterToScreen();
                        yaCentrado = false;
                    }
                }
            }
        }

        // Evento que se dispara cuando se cambia el estado del CheckBox de autorización 5
        private void chkAutorizacion5_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern as authorization 4. The data for authorization 5 is stored under
            // NumMonto 6.
            if (this.chkAutorizacion5.Checked)
            {
                // Muestra controles relacionados con la selección de usuarios
                this.gbSeleccionarUsuarios.Visible = true;
                this.lblDisponibles.Visible = true;
                this.lblPermisos.Visible = true;
                this.gbSeleccionarUsuarios.Text = "*** Selección de Usuarios de Autorización 5 ***"; // Título para el grupo de selección de usuarios

                // Muestra controles específicos para la autorización 5
                this.dgDisponibles5.Visible = true; // Muestra usuarios disponibles para autorización 5
                this.btnAsignarMonto5.Visible = true; // Muestra botón para asignar monto autorización 5
                this.dgAutorizados5.Visible = true; // Muestra usuarios autorizados para autorización 5
                this.btnVer5.Enabled = true; // Habilita el botón para ver configuraciones de autorización 5
                this.txtFirmas5.Visible = true; // Muestra el campo de texto para ingresar las firmas requeridas para autorización 5

                // Oculta controles relacionados con otras autorizaciones
                this.dgDisponibles1.Visible = false;
                this.btnAsignarMonto1.Visible = false;
                this.dgAutorizados1.Visible = false;
                this.txtFirmas1.Visible = false;
                this.dgDisponibles2.Visible = false;
                this.btnAsignarMonto2.Visible = false;
                this.dgAutorizados2.Visible = false;
                this.txtFirmas2.Visible = false;
                this.dgDisponibles3.Visible = false;
                this.btnAsignarMonto3.Visible = false;
                this.dgAutorizados3.Visible = false;
                this.txtFirmas3.Visible = false;
                this.dgDisponibles4.Visible = false;
                this.btnAsignarMonto4.Visible = false;
                this.dgAutorizados4.Visible = false;
                this.txtFirmas4.Visible = false;
                this.dgDisponibles6.Visible = false;
                this.btnAsignarMonto6.Visible = false;
                this.dgAutorizados6.Visible = false;
                this.txtFirmas6.Visible = false;
            }
            else
            {
                // Oculta controles asociados a la autorización 5
                this.dgDisponibles5.Visible = false;
                this.btnAsignarMonto5.Visible = false;
                this.dgAutorizados5.Visible = false;
                this.btnVer5.Enabled = false;
                this.txtFirmas5.Visible = false;

                // Verifica si otras autorizaciones están visibles
                doVerificarAutorizaciones();

                // Si ninguna autorización está visible, ajusta el tamaño y posición del formulario
                if (!this.dgDisponibles1.Visible && !this.dgDisponibles2.Visible && !this.dgDisponibles3.Visible && !this.dgDisponibles4.Visible && !this.dgDisponibles6.Visible)
                {
                    this.Size = new Size(620, 441); // Ajusta el tamaño del formulario
                    if (yaCentrado == true)
                    {
                        // Centra el formulario si es la primera vez
                        this.CenterToScreen();
                        yaCentrado = false;
                    }
                }
            }
        }

        // Evento que se dispara cuando se cambia el estado del CheckBox de autorización 6
        private void chkAutorizacion6_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern as authorization 4. The data for authorization 6 is stored under
            // NumMonto 7.
            if (this.chkAutorizacion6.Checked)
            {
                // Muestra controles relacionados con la selección de usuarios
                this.gbSeleccionarUsuarios.Visible = true;
                this.lblDisponibles.Visible = true;
                this.lblPermisos.Visible = true;
                this.gbSeleccionarUsuarios.Text = "*** Selección de Usuarios de Autorización 6 ***"; // Título para el grupo de selección de usuarios

                // Muestra controles específicos para la autorización 6
                this.dgDisponibles6.Visible = true; // Muestra usuarios disponibles para autorización 6
                this.btnAsignarMonto6.Visible = true; // Muestra botón para asignar monto autorización 6
                this.dgAutorizados6.Visible = true; // Muestra usuarios autorizados para autorización 6
                this.btnVer6.Enabled = true; // Habilita el botón para ver configuraciones de autorización 6
                this.txtFirmas6.Visible = true; // Muestra el campo de texto para ingresar las firmas requeridas para autorización 6

                // Oculta controles relacionados con otras autorizaciones
                this.dgDisponibles1.Visible = false;
                this.btnAsignarMonto1.Visible = false;
                this.dgAutorizados1.Visible = false;
                this.txtFirmas1.Visible = false;
                this.dgDisponibles2.Visible = false;
                this.btnAsignarMonto2.Visible = false;
                this.dgAutorizados2.Visible = false;
                this.txtFirmas2.Visible = false;
                this.dgDisponibles3.Visible = false;
                this.btnAsignarMonto3.Visible = false;
                this.dgAutorizados3.Visible = false;
                this.txtFirmas3.Visible = false;
                this.dgDisponibles4.Visible = false;
                this.btnAsignarMonto4.Visible = false;
                this.dgAutorizados4.Visible = false;
                this.txtFirmas4.Visible = false;
                this.dgDisponibles5.Visible = false;
                this.btnAsignarMonto5.Visible = false;
                this.dgAutorizados5.Visible = false;
                this.txtFirmas5.Visible = false;
            }
            else
            {
                // Oculta controles asociados a la autorización 6
                this.dgDisponibles6.Visible = false;
                this.btnAsignarMonto6.Visible = false;
                this.dgAutorizados6.Visible = false;
                this.btnVer6.Enabled = false;
                this.txtFirmas6.Visible = false;

                // Verifica si otras autorizaciones están visibles
                doVerificarAutorizaciones();

                // Si ninguna autorización está visible, ajusta el tamaño y posición del formulario
                if (!this.dgDisponibles1.Visible && !this.dgDisponibles2.Visible && !this.dgDisponibles3.Visible && !this.dgDisponibles4.Visible && !this.dgDisponibles5.Visible)
                {
                    this.Size = new Size(620, 441); // Ajusta el tamaño del formulario
                    if (yaCentrado == true)
                    {
                        // Centra el formulario si es la primera vez
                        this.CenterToScreen();
                        yaCentrado = false;
                    }
                }
            }
        }

        // Método para verificar el estado de las autorizaciones y ajustar la visibilidad de los controles asociados
        private void doVerificarAutorizaciones()
        {
            // The group box stays only when some box is checked and some list is visible. A
            // checked box whose list was hidden by another authorization does not keep it open on
            // its own.
            if ((this.chkAutorizacion1.Checked || this.chkAutorizacion2.Checked || this.chkAutorizacion3.Checked || this.chkAutorizacion4.Checked || this.chkAutorizacion5.Checked || this.chkAutorizacion6.Checked) &&
                (this.dgDisponibles1.Visible || this.dgDisponibles2.Visible || this.dgDisponibles3.Visible || this.dgDisponibles4.Visible || this.dgDisponibles5.Visible || this.dgDisponibles6.Visible))
            {
                // Muestra y mantiene la visibilidad de los controles asociados si alguna autorización está marcada y su control visible
                this.gbSeleccionarUsuarios.Visible = true;
                this.lblDisponibles.Visible = true;
                this.lblPermisos.Visible = true;
            }
            else
            {
                // Oculta controles asociados a las autorizaciones si ninguna está marcada o ningún control está visible
                this.gbSeleccionarUsuarios.Visible = false;
                this.lblDisponibles.Visible = false;
                this.lblPermisos.Visible = false;
            }
        }

        // Método para consultar la configuración existente de los montos y autorizaciones en la base de datos
        private void consultarConfiguracion(SqlConnection conexion)
        {
            // Columns are read by position: 0 NumMonto (int), 1 MontoInicio and 2 MontoLimite
            // (read as double, so they must be float columns), 3 Autorizacion (bit) and 4 Firmas
            // (int). Amounts with no row keep their controls as they were.
            string selectQuery = "Select * from Montos;";
            int numMonto = 0;
            SqlCommand cmd = new SqlCommand(selectQuery, conexion);
            SqlDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                numMonto = dr.GetInt32(0);
                double mInicio = dr.GetDouble(1);
                double mFin = dr.GetDouble(2);
                bool mAutorizacion = dr.GetBoolean(3);

                // NumMonto 1 to 4 fill controls 1 to 4, 6 fills controls 5 and 7 fills controls 6.
                // A row with NumMonto 5 fills nothing. Saving and the grid loaders use the same
                // mapping.
                if (numMonto == 1) // Configuración para el monto 1
                {
                    this.chkMonto1.Checked = true;
                    // "N2" with the invariant culture gives comma grouping and two decimals, so
                    // 1234.5 shows as "1,234.50".
                    this.txtMontoInicio1.Text = mInicio.ToString("N2", CultureInfo.InvariantCulture);
                    this.txtMontoFin1.Text = mFin.ToString("N2", CultureInfo.InvariantCulture);
                    // Setting Checked raises CheckedChanged when the value actually changes.
                    this.chkAutorizacion1.Checked = mAutorizacion;
                    this.txtFirmas1.Text = dr.GetInt32(4).ToString();
                }
                if (numMonto == 2) // Configuración para el monto 2
                {
                    this.chkMonto2.Checked = true;
                    this.txtMontoInicio2.Text = mInicio.ToString("N2", CultureInfo.InvariantCulture);
                    this.txtMontoFin2.Text = mFin.ToString("N2", CultureInfo.InvariantCulture);
                    this.chkAutorizacion2.Checked = mAutorizacion;
                    this.txtFirmas2.Text = dr.GetInt32(4).ToString();
                }
                if (numMonto == 3) // Configuración para el monto 3
                {
                    this.chkMonto3.Checked = true;
                    this.txtMontoInicio3.Text = mInicio.ToString("N2", CultureInfo.InvariantCulture);
                    this.txtMontoFin3.Text = mFin.ToString("N2", CultureInfo.InvariantCulture);
                    this.chkAutorizacion3.Checked = mAutorizacion;
                    this.txtFirmas3.Text = dr.GetInt32(4).ToString();
                }
                if (numMonto == 4) // Configuración para el monto 4
                {
                    this.chkMonto4.Checked = true;
                    this.txtMontoInicio4.Text = mInicio.ToString("N2", CultureInfo.InvariantCulture);
                    this.txtMontoFin4.Text = mFin.ToString("N2", CultureInfo.InvariantCulture);
                    this.chkAutorizacion4.Checked = mAutorizacion;
                    this.txtFirmas4.Text = dr.GetInt32(4).ToString();
                }
                if (numMonto == 6) // Configuración para el monto 5
                {
                    this.chkMonto5.Checked = true;
                    this.txtMontoInicio5.Text = mInicio.ToString("N2", CultureInfo.InvariantCulture);
                    this.txtMontoFin5.Text = mFin.ToString("N2", CultureInfo.InvariantCulture);
                    this.chkAutorizacion5.Checked = mAutorizacion;
                    this.txtFirmas5.Text = dr.GetInt32(4).ToString();
                }
                if (numMonto == 7) // Configuración para el monto 6
                {
                    this.chkMonto6.Checked = true;
                    this.txtMontoInicio6.Text = mInicio.ToString("N2", CultureInfo.InvariantCulture);
                    this.txtMontoFin6.Text = mFin.ToString("N2", CultureInfo.InvariantCulture);
                    this.chkAutorizacion6.Checked = mAutorizacion;
                    this.txtFirmas6.Text = dr.GetInt32(4).ToString();
                }
            }
            dr.Close();
        }

        // Método para agregar firmas disponibles al ComboBox de firmas
        private bool agregarFirmas(SqlConnection conexion)
        {
            // Lists only bosses whose code appears in FirmasMonto. Returns false only when the
            // query returns no table.
            this.cmbFirmas.Items.Clear();
            DataTable dt = objFunciones.getSelectQueryBusquedaGrid("Jefe", "CodJefe as [Codigo]", "CodJefe in (Select CodigoFirma from FirmasMonto)", conexion);
            if (dt == null)
            {
                return false;
            }
            else
            {
                this.cmbFirmas.DisplayMember = "Codigo";
                this.cmbFirmas.DataSource = dt.DefaultView;
                tamanoDropComboBox(dt, 0, this.cmbFirmas, 30);
                // Binding selects the first item. Clearing it means no signature looks chosen
                // until seleccionarFirma sets one.
                this.cmbFirmas.SelectedIndex = -1;
                return true;
            }
        }

        // Método para ajustar el tamaño del ComboBox, ajusta el control según el número de caracteres en la columna
        private void tamanoDropComboBox(DataTable dt, int columna, ComboBox cb, int caracteres)
        {
            // Widens the drop-down by 10 pixels for each character the longest value goes past the
            // limit. For example, a longest value of 35 with a limit of 30 adds 50 pixels. Values
            // at or under the limit, or an empty table, leave the width unchanged.
            int tam = 0;
            int lon = 0;
            foreach (DataRow row in dt.Rows)
            {
                lon = row[columna].ToString().Length;
                if (lon > tam)
                {
                    if (lon > caracteres)
                    {
                        tam = lon;
                    }
                }
            }
            if (tam > caracteres)
            {
                tam = tam - caracteres;
                cb.DropDownWidth = (cb.DropDownWidth) + (tam * 10);
            }
        }

        // Método para seleccionar una firma en el ComboBox según la consulta de grupo de seguridad
        private void seleccionarFirma(SqlConnection conexion)
        {
            string campo = "";
            string tabla = "";
            string grupo = "";
            campo = "CodigoFirma";
            tabla = "Montos_Grupo";
            // The row with TipoFirma = 1 holds the main signature. An empty result keeps the
            // combo's current text.
            grupo = objFunciones.getSelectQueryString(tabla, campo, "TipoFirma = 1", conexion);
            if (!grupo.Equals(""))
            {
                // El grupo devuelto se asigna al ComboBox
                cmbFirmas.Text = grupo;
            }
        }

        // Método para agregar usuarios que tienen firma a la lista disponible para autorización
        private void agregarUsuariosConFirma(SqlConnection conexion, int numMonto)
        {
            // Offers groups whose boss is not yet assigned to this NumMonto, sorted by name, so on
            // load a user is never in both lists.
            string query = @"   Select
                                G.Grupo,
                                J.Nombre
                                from GrupoSeguridad as G
                                inner join Jefe as J ON G.CodJefe = J.CodJefe
                                where G.CodJefe not in (Select CodJefe from Montos_Grupo where NumMonto = " + numMonto.ToString() + @") order by J.Nombre;";
            SqlCommand cmd = new SqlCommand(query, conexion);
            // The reader is closed before Fill because the adapter runs the same command on the
            // same connection, and an open reader would block it.
            SqlDataReader dr = cmd.ExecuteReader();
            SqlDataAdapter da = new SqlDataAdapter(cmd);
            dr.Close();
            DataTable dt = new DataTable();
            da.Fill(dt);
            // Muestra los usuarios disponibles en la cuadrícula del monto correspondiente
            if (numMonto == 1) dgDisponibles1.DataSource = dt;
            if (numMonto == 2) dgDisponibles2.DataSource = dt;
            if (numMonto == 3) dgDisponibles3.DataSource = dt;
            if (numMonto == 4) dgDisponibles4.DataSource = dt;
            if (numMonto == 6) dgDisponibles5.DataSource = dt;
            if (numMonto == 7) dgDisponibles6.DataSource = dt;
            dr.Close();
        }

        // Método para obtener la configuración de las firmas autorizadas para un monto específico
        private void doObtenerConfiguracionFirmas(SqlConnection conexion, int numMonto)
        {
            // The inner joins drop Montos_Grupo rows whose group or boss has no match, so those
            // rows are not shown. A failure is only written to debug output and leaves the grid
            // with its previous data.
            string query = @"   Select
                                FA.Grupo,
                                J.Nombre
                                from Montos_Grupo as FA
                                inner join GrupoSeguridad as G ON FA.Grupo = G.Grupo
                                inner join Jefe as J ON FA.CodJefe = J.CodJefe
                                where NumMonto = " + numMonto.ToString() + @";";
            try
            {
                SqlCommand cmd = new SqlCommand(query, conexion);
                SqlDataReader dr = cmd.ExecuteReader();
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                dr.Close();
                DataTable dt = new DataTable();
                da.Fill(dt);
                // Muestra las firmas autorizadas en la cuadrícula del monto correspondiente
                if (numMonto == 1) dgAutorizados1.DataSource = dt;
                if (numMonto == 2) dgAutorizados2.DataSource = dt;
                if (numMonto == 3) dgAutorizados3.DataSource = dt;
                if (numMonto == 4) dgAutorizados4.DataSource = dt;
                if (numMonto == 6) dgAutorizados5.DataSource = dt;
                if (numMonto == 7) dgAutorizados6.DataSource = dt;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
            }
        }

        // Evento para mover un usuario de la lista disponible a la lista autorizada con doble clic
        private void dgDisponibles1_DoubleClick(object sender, EventArgs e)
        {
            // Moves the current row in memory only; nothing is written here. It needs
            // dgAutorizados1 bound to a DataTable with Grupo and Nombre columns, as
            // doObtenerConfiguracionFirmas leaves it.
            if (dgDisponibles1.RowCount > 0)
            {
                DataTable dt = dgAutorizados1.DataSource as DataTable;
                DataRow row = dt.NewRow();
                row["Grupo"] = dgDisponibles1.CurrentRow.Cells[0].Value.ToString();
                row["Nombre"] = dgDisponibles1.CurrentRow.Cells[1].Value.ToString();
                dt.Rows.Add(row);
                dgAutorizados1.DataSource = dt;
                int index = dgDisponibles1.CurrentRow.Index;
                dgDisponibles1.Rows.RemoveAt(index);
            }
        }

        // Evento para mover un usuario de la lista disponible a la lista autorizada con botón de asignado
        private void btnAsignarMonto1_Click(object sender, EventArgs e)
        {
            // Same move as the double-click, started from the button.
            if (dgDisponibles1.RowCount > 0)
            {
                DataTable dt = dgAutorizados1.DataSource as DataTable;
                DataRow row = dt.NewRow();
                row["Grupo"] = dgDisponibles1.CurrentRow.Cells[0].Value.ToString();
                row["Nombre"] = dgDisponibles1.CurrentRow.Cells[1].Value.ToString();
                dt.Rows.Add(row);
                dgAutorizados1.DataSource = dt;
                int index = dgDisponibles1.CurrentRow.Index;
                dgDisponibles1.Rows.RemoveAt(index);
            }
        }

        // Evento para mover un usuario de la lista autorizada a la lista disponible con doble clic
        private void dgAutorizados1_DoubleClick(object sender, EventArgs e)
        {
            // Reverse move. It needs dgDisponibles1 bound to a DataTable, as
            // agregarUsuariosConFirma leaves it.
            if (dgAutorizados1.RowCount > 0)
            {
                DataTable dt = dgDisponibles1.DataSource as DataTable;
                DataRow row = dt.NewRow();
                row["Grupo"] = dgAutorizados1.CurrentRow.Cells[0].Value.ToString();
                row["Nombre"] = dgAutorizados1.CurrentRow.Cells[1].Value.ToString();
                dt.Rows.Add(row);
                dgDisponibles1.DataSource = dt;
                int index = dgAutorizados1.CurrentRow.Index;
                dgAutorizados1.Rows.RemoveAt(index);
            }
        }

        // Método para guardar la configuración de los montos seleccionados
        private void doGuardarConfiguracion()
        {
            // Uses its own connection. The main signature is stored first, then each of the six
            // amounts. An unchecked amount deletes its rows in both Montos and Montos_Grupo for
            // its NumMonto.
            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            doGuardarFirmaPrincipal(conexion);

            if (chkMonto1.Checked == true)
            {
                doGuardarMontos(conexion, 1, montoInicio1, montoFin1, autorizacion1, cantidad1);
            }
            else
            {
                objFunciones.setDeleteQuery("Montos", "NumMonto = 1", conexion);
                objFunciones.setDeleteQuery("Montos_Grupo", "NumMonto = 1", conexion);
            }

            if (chkMonto2.Checked == true)
            {
                doGuardarMontos(conexion, 2, montoInicio2, montoFin2, autorizacion2, cantidad2);
            }
            else
            {
                objFunciones.setDeleteQuery("Montos", "NumMonto = 2", conexion);
                objFunciones.setDeleteQuery("Montos_Grupo", "NumMonto = 2", conexion);
            }

            if (chkMonto3.Checked == true)
            {
                doGuardarMontos(conexion, 3, montoInicio3, montoFin3, autorizacion3, cantidad3);
            }
            else
            {
                objFunciones.setDeleteQuery("Montos", "NumMonto = 3", conexion);
                objFunciones.setDeleteQuery("Montos_Grupo", "NumMonto = 3", conexion);
            }

            if (chkMonto4.Checked == true)
            {
                doGuardarMontos(conexion, 4, montoInicio4, montoFin4, autorizacion4, cantidad4);
            }
            else
            {
                objFunciones.setDeleteQuery("Montos", "NumMonto = 4", conexion);
                objFunciones.setDeleteQuery("Montos_Grupo", "NumMonto = 4", conexion);
            }

            if (chkMonto5.Checked == true)
            {
                // Controls 5 and 6 save under NumMonto 6 and 7, matching the load mapping.
                doGuardarMontos(conexion, 6, montoInicio5, montoFin5, autorizacion5, cantidad5);
            }
            else
            {
                objFunciones.setDeleteQuery("Montos", "NumMonto = 6", conexion);
                objFunciones.setDeleteQuery("Montos_Grupo", "NumMonto = 6", conexion);
            }

            if (chkMonto6.Checked == true)
            {
                doGuardarMontos(conexion, 7, montoInicio6, montoFin6, autorizacion6, cantidad6);
            }
            else
            {
                objFunciones.setDeleteQuery("Montos", "NumMonto = 7", conexion);
                objFunciones.setDeleteQuery("Montos_Grupo", "NumMonto = 7", conexion);
            }
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
        }

        // Método para guardar la firma principal seleccionada en la configuración
        private void doGuardarFirmaPrincipal(SqlConnection conexion)
        {
            // One row with TipoFirma = 1 is expected. A count of 0 inserts it; any other count
            // updates every such row.
            int existeFirma = objFunciones.getSelectQueryId("Montos_Grupo", "COUNT(*)", "TipoFirma = 1", conexion);
            if (existeFirma == 0)
            {
                // Si no existe la firma principal, inserta una nueva
                string campos = "CodigoFirma, TipoFirma";
                // The code comes from a subquery, and quotes in the combo text are doubled so they
                // stay inside the literal.
                string valores = "(select CodJefe from Jefe where CodJefe = '" + cmbFirmas.Text.Replace("'", "''") + "'), 1";
                objFunciones.setInsertQuery("Montos_Grupo", campos, valores, conexion);
            }
            else
            {
                // Si la firma principal ya existe, actualiza sus datos
                int codJefe = objFunciones.getSelectQueryId("Jefe", "CodJefe", "CodJefe = '" + cmbFirmas.Text.Replace("'", "''") + @"';", conexion);
                string update = "TipoFirma = 1, CodigoFirma = " + codJefe.ToString();
                objFunciones.setUpdateQuery("Montos_Grupo", update, @"TipoFirma = 1;", conexion);
            }
        }

        // Método para guardar la configuración de montos específicos
        private void doGuardarMontos(SqlConnection conexion, int numMonto, double montoInicio, double montoLimite, int autorizacion, int cantidad)
        {
            // Verifica si ya existe la configuración
            int existeConfiguracion = objFunciones.getSelectQueryId("Montos", "NumMonto", "NumMonto = " + numMonto.ToString(), conexion);
            // A result of 0 means no row exists. The NumMonto values passed in are 1–4, 6 and 7,
            // never 0.
            if (existeConfiguracion != 0)
            {
                // Si existe, actualiza la configuración de los montos
                string update = "MontoInicio = " + montoInicio.ToString(CultureInfo.InvariantCulture) + ", MontoLimite = " + montoLimite.ToString(CultureInfo.InvariantCulture) +
                                ", Autorizacion = " + autorizacion.ToString() + ", Firmas = " + cantidad.ToString();
                objFunciones.setUpdateQuery("Montos", update, "NumMonto = " + existeConfiguracion.ToString(), conexion);
            }
            else
            {
                // Si no existe, inserta la nueva configuración
                string campos = "NumMonto, MontoInicio, MontoLimite, Autorizacion, Firmas";
                // Amounts in both the update and the insert use the invariant culture, so the
                // decimal mark is a point. 1500.5 is written as 1500.5; "1500,5" would be read by
                // SQL as two values.
                string valores = numMonto.ToString() + @", " + montoInicio.ToString(CultureInfo.InvariantCulture) + @", " + montoLimite.ToString(CultureInfo.InvariantCulture) + @", " + autorizacion.ToString() + @", " + cantidad.ToString();
                objFunciones.setInsertQuery("Montos", campos, valores, conexion);
            }

            // Si la autorización no está activa, elimina las configuraciones de autorización
            if (autorizacion == 0)
            {
                // Both branches first delete this amount's Montos_Grupo rows, so the saved list
                // always replaces the stored one instead of adding to it.
                objFunciones.setDeleteQuery("Montos_Grupo", "NumMonto = " + numMonto.ToString(), conexion);
            }
            else
            {
                // Si la autorización está activa, elimina y guarda de nuevo las firmas autorizadas
                objFunciones.setDeleteQuery("Montos_Grupo", "NumMonto = " + numMonto.ToString(), conexion);
                // Controls 5 and 6 again correspond to NumMonto 6 and 7.
                if (numMonto == 1) doGuardarMonto1(conexion);
                if (numMonto == 2) doGuardarMonto2(conexion);
                if (numMonto == 3) doGuardarMonto3(conexion);
                if (numMonto == 4) doGuardarMonto4(conexion);
                if (numMonto == 6) doGuardarMonto5(conexion);
                if (numMonto == 7) doGuardarMonto6(conexion);
            }
        }
    }
}
