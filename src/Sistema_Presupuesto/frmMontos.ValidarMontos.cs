/*
 * Validates up to six chained amount ranges on the amounts form, each with an optional
 * authorization requirement, and saves the authorized entries for each range. It also moves
 * entries between paired available and authorized grids. getObtenerValores reads each checked
 * range's start and end text boxes into form fields in order 1 to 6, so each later range is
 * compared with the stored end of the range before it, and it stops at the first failed check
 * after showing a message box. Each doGuardarMonto method walks one authorized grid and inserts
 * one Montos_Grupo row per grid row, through objFunciones, on the connection the caller passes in.
 * The double-click and assign handlers copy the current row into the other grid's bound DataTable
 * and then remove it from their own grid.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.Linq;
using System.Net.Mail;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using static Sistema_Presupuesto.Modulo_Contabilidad.frmContabilidadGastos;

namespace Sistema_Presupuesto
{
    public partial class frmMontos : Form
    {
        #region "Funciones propias del formulario"


        /// <summary>
        /// Inserts one Montos_Grupo row per row of dgAutorizados1, with NumMonto 1, the row's Grupo
        /// text and a CodJefe selected from Jefe by the row's Nombre. Single quotes in both values
        /// are doubled so the text stays inside its SQL string literal. The caller opens and owns
        /// the connection. A null in cell 0, cell 1, Grupo or Nombre throws NullReferenceException
        /// from ToString and stops the loop partway through the grid.
        /// </summary>
        private void doGuardarMonto1(SqlConnection conexion)
        {
            foreach (DataGridViewRow row in dgAutorizados1.Rows)
            {
                // objFunciones is called again on every pass of the loop, so a grid with five rows
                // makes five lookups before its five inserts.
                int id_row = objFunciones.doObtenerMaximo("tbl_ag_montos_autorizados", "id_secuencia", conexion);
                id_row = id_row + 1;
                string insertarValores = id_row.ToString() + ", " + row.Cells[0].Value.ToString();
                // The CodJefe value is a subquery, so the Jefe lookup by name happens on the
                // database side for each inserted row, not in this code.
                objFunciones.setInsertQuery("Montos_Grupo", "NumMonto, Grupo, CodJefe", "1, '" + row.Cells["Grupo"].Value.ToString().Replace("'", "''") + "', (SELECT CodJefe FROM Jefe WHERE Nombre = '" + row.Cells["Nombre"].Value.ToString().Replace("'", "''") + "')", conexion);
                string tipoPlaza = row.Cells[1].Value.ToString();
            }
        }
        /// <summary>
        /// Same insert pattern as doGuardarMonto1, over dgAutorizados2, with the NumMonto literal
        /// 2.
        /// </summary>
        private void doGuardarMonto2(SqlConnection conexion)
        {
            foreach (DataGridViewRow row in dgAutorizados2.Rows)
            {
                int id_row = objFunciones.doObtenerMaximo("tbl_ag_montos_autorizados", "id_secuencia", conexion);
                id_row = id_row + 1;
                string insertarValores = id_row.ToString() + ", " + row.Cells[0].Value.ToString();
                objFunciones.setInsertQuery("Montos_Grupo", "NumMonto, Grupo, CodJefe", "2, '" + row.Cells["Grupo"].Value.ToString().Replace("'", "''") + "', (SELECT CodJefe FROM Jefe WHERE Nombre = '" + row.Cells["Nombre"].Value.ToString().Replace("'", "''") + "')", conexion);
                string tipoPlaza = row.Cells[1].Value.ToString();
            }
        }
        /// <summary>
        /// Same insert pattern, over dgAutorizados3, with the NumMonto literal 3.
        /// </summary>
        private void doGuardarMonto3(SqlConnection conexion)
        {
            foreach (DataGridViewRow row in dgAutorizados3.Rows)
            {
                int id_row = objFunciones.doObtenerMaximo("tbl_ag_montos_autorizados", "id_secuencia", conexion);
                id_row = id_row + 1;
                string insertarValores = id_row.ToString() + ", " + row.Cells[0].Value.ToString();
                objFunciones.setInsertQuery("Montos_Grupo", "NumMonto, Grupo, CodJefe", "3, '" + row.Cells["Grupo"].Value.ToString().Replace("'", "''") + "', (SELECT CodJefe FROM Jefe WHERE Nombre = '" + row.Cells["Nombre"].Value.ToString().Replace("'", "''") + "')", conexion);
                string tipoPlaza = row.Cells[1].Value.ToString();
            }
        }
        /// <summary>
        /// Same insert pattern, over dgAutorizados4, with the NumMonto literal 4.
        /// </summary>
        private void doGuardarMonto4(SqlConnection conexion)
        {
            foreach (DataGridViewRow row in dgAutorizados4.Rows)
            {
                int id_row = objFunciones.doObtenerMaximo("tbl_ag_montos_autorizados", "id_secuencia", conexion);
                id_row = id_row + 1;
                string insertarValores = id_row.ToString() + ", " + row.Cells[0].Value.ToString();
                objFunciones.setInsertQuery("Montos_Grupo", "NumMonto, Grupo, CodJefe", "4, '" + row.Cells["Grupo"].Value.ToString().Replace("'", "''") + "', (SELECT CodJefe FROM Jefe WHERE Nombre = '" + row.Cells["Nombre"].Value.ToString().Replace("'", "''") + "')", conexion);
                string tipoPlaza = row.Cells[1].Value.ToString();
            }
        }
        /// <summary>
        /// Same insert pattern, over dgAutorizados5, writing the NumMonto literal shown in its
        /// values string.
        /// </summary>
        private void doGuardarMonto5(SqlConnection conexion)
        {
            foreach (DataGridViewRow row in dgAutorizados5.Rows)
            {
                int id_row = objFunciones.doObtenerMaximo("tbl_ag_montos_autorizados", "id_secuencia", conexion);
                id_row = id_row + 1;
                string insertarValores = id_row.ToString() + ", " + row.Cells[0].Value.ToString();
                objFunciones.setInsertQuery("Montos_Grupo", "NumMonto, Grupo, CodJefe", "6, '" + row.Cells["Grupo"].Value.ToString().Replace("'", "''") + "', (SELECT CodJefe FROM Jefe WHERE Nombre = '" + row.Cells["Nombre"].Value.ToString().Replace("'", "''") + "')", conexion);
                string tipoPlaza = row.Cells[1].Value.ToString();
            }
        }
        /// <summary>
        /// Same insert pattern, over dgAutorizados6, writing the NumMonto literal shown in its
        /// values string.
        /// </summary>
        private void doGuardarMonto6(SqlConnection conexion)
        {
            foreach (DataGridViewRow row in dgAutorizados6.Rows)
            {
                int id_row = objFunciones.doObtenerMaximo("tbl_ag_montos_autorizados", "id_secuencia", conexion);
                id_row = id_row + 1;
                string insertarValores = id_row.ToString() + ", " + row.Cells[0].Value.ToString();
                objFunciones.setInsertQuery("Montos_Grupo", "NumMonto, Grupo, CodJefe", "7, '" + row.Cells["Grupo"].Value.ToString().Replace("'", "''") + "', (SELECT CodJefe FROM Jefe WHERE Nombre = '" + row.Cells["Nombre"].Value.ToString().Replace("'", "''") + "')", conexion);
                string tipoPlaza = row.Cells[1].Value.ToString();
            }
        }


        /// <summary>
        /// Returns true only when every checked range passes. On the first failure it shows a
        /// message and returns false, and range fields already parsed by then keep their new
        /// values. Unchecked ranges are skipped entirely, so their start, end, autorizacion and
        /// cantidad fields keep whatever they held before this call.
        /// </summary>
        private bool getObtenerValores()
        {
            if (chkMonto1.Checked)
            {
                try
                {
                    // double.Parse uses the current culture, so decimal and group separators
                    // follow the machine's regional settings. Empty or non-numeric text throws
                    // FormatException, which the catch below handles.
                    montoInicio1 = double.Parse(txtMontoInicio1.Text);
                    montoFin1 = double.Parse(txtMontoFin1.Text);

                    // Equal bounds are rejected too: 500 to 500 fails, and 500 to 501 passes.
                    if (montoFin1 <= montoInicio1)
                    {
                        MessageBox.Show("El monto final debe ser mayor que el inicio", "Alerta Requerida", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                    else
                    {
                        if (chkAutorizacion1.Checked)
                        {
                            // autorizacion1 is only ever set to 1 here. Unchecking the box later
                            // leaves an earlier 1 in place.
                            autorizacion1 = 1;
                            if (dgAutorizados1.Rows.Count == 0)
                            {
                                MessageBox.Show("Debe asignar lo autorizacion a este monto. Sino desmarque la opcion de autorizacion", "Alerta Requerida", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return false;
                            }
                            // Convert.ToInt32 on an empty or non-integer signature count throws
                            // and reaches the catch, which then shows the numeric-amounts message
                            // even though the amounts themselves parsed.
                            cantidad1 = Convert.ToInt32(txtFirmas1.Text);
                            // The required signature count may not exceed the number of listed
                            // authorized users. A count of 3 with two grid rows is rejected; 2 or
                            // fewer passes, including 0 or a negative number.
                            if (cantidad1 > dgAutorizados1.Rows.Count)
                            {
                                MessageBox.Show("La cantidad de autorizaciones es superior a la cantidad de usuarios  autorizados.", "Alerta Requerida", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return false;
                            }
                        }
                    }



                }
                catch (Exception ex)
                {
                    // Any exception raised inside the try, not only a parse failure, ends
                    // validation with this message.
                    MessageBox.Show("Los montos deben ser numericos", "SAed", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;

                }
            }



            if (chkMonto2.Checked)
            {
                try
                {
                    montoInicio2 = double.Parse(txtMontoInicio2.Text);
                    montoFin2 = double.Parse(txtMontoFin2.Text);

                    // Ranges must ascend without touching. With range 1 set to 100 to 500, range 2
                    // must start above 500: 500 is rejected and 500.01 passes. montoFin1 is a
                    // stored field, so when range 1 is unchecked the comparison uses whatever
                    // value the field already held.
                    if (montoInicio2 <= montoFin1)
                    {
                        MessageBox.Show("El rando de monto 2 debe ser mayor que el monto 1.", "Alerta Requerida", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                    if (montoFin2 <= montoInicio2)
                    {
                        MessageBox.Show("El monto final debe ser mayor que el inicio", "Alerta Requerida", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                    // The authorization checks mirror range 1 but use the set 2 checkbox, grid,
                    // text box and fields.
                    if (chkAutorizacion2.Checked)
                    {
                        autorizacion2 = 1;
                        if (dgAutorizados2.Rows.Count == 0)
                        {
                            MessageBox.Show("Debe asignar lo autorizacion a este monto. Sino desmarque la opcion de autorizacion", "Alerta Requerida", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return false;
                        }
                        cantidad2 = Convert.ToInt32(txtFirmas2.Text);
                        if (cantidad2 > dgAutorizados2.Rows.Count)
                        {
                            MessageBox.Show("Las autorizaciones no pueden ser mayota a los usuarios encontrados.", "Alerta Requerida", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return false;
                        }
                    }

                }
                catch (Exception ex)
                {
                    MessageBox.Show("Los montos deben ser numericos", "SAed", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;

                }
            }


            // Range 3 follows the same steps, chained to montoFin2.
            if (chkMonto3.Checked)
            {
                try
                {
                    montoInicio3 = double.Parse(txtMontoInicio3.Text);
                    montoFin3 = double.Parse(txtMontoFin3.Text);

                    if (montoInicio3 <= montoFin2)
                    {
                        MessageBox.Show("El rando de monto 3 debe ser mayor que el monto 2.", "Alerta Requerida", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                    if (montoFin3 <= montoInicio3)
                    {
                        MessageBox.Show("El monto final debe ser mayor que el inicio", "Alerta Requerida", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                    if (chkAutorizacion3.Checked)
                    {
                        autorizacion3 = 1;
                        if (dgAutorizados3.Rows.Count == 0)
                        {
                            MessageBox.Show("Debe asignar lo autorizacion a este monto. Sino desmarque la opcion de autorizacion", "Alerta Requerida", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return false;
                        }
                        cantidad3 = Convert.ToInt32(txtFirmas3.Text);
                        if (cantidad3 > dgAutorizados3.Rows.Count)
                        {
                            MessageBox.Show("La cantidad de autorizaciones es superior a la cantidad de usuarios  autorizados.", "Alerta Requerida", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Los montos deben ser numericos", "SAed", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;

                }
            }


            // Range 4 follows the same steps, chained to montoFin3.
            if (chkMonto4.Checked)
            {
                try
                {
                    montoInicio4 = double.Parse(txtMontoInicio4.Text);
                    montoFin4 = double.Parse(txtMontoFin4.Text);
                    if (montoInicio4 <= montoFin3)
                    {
                        MessageBox.Show("El rando de monto 4 debe ser mayor que el monto 3.", "Alerta Requerida", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                    if (montoFin4 <= montoInicio4)
                    {
                        MessageBox.Show("El monto final debe ser mayor que el inicio", "Alerta Requerida", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                    if (chkAutorizacion4.Checked)
                    {
                        autorizacion4 = 1;
                        if (dgAutorizados4.Rows.Count == 0)
                        {
                            MessageBox.Show("Debe asignar lo autorizacion a este monto. Sino desmarque la opcion de autorizacion", "Alerta Requerida", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return false;
                        }
                        cantidad4 = Convert.ToInt32(txtFirmas4.Text);
                        if (cantidad4 > dgAutorizados4.Rows.Count)
                        {
                            MessageBox.Show("La cantidad de autorizaciones es superior a la cantidad de usuarios  autorizados.", "Alerta Requerida", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Los montos deben ser numericos", "SAed", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;

                }
            }



            // Range 5 follows the same steps, chained to montoFin4.
            if (chkMonto5.Checked)
            {
                try
                {
                    montoInicio5 = double.Parse(txtMontoInicio5.Text);
                    montoFin5 = double.Parse(txtMontoFin5.Text);

                    if (montoInicio5 <= montoFin4)
                    {
                        MessageBox.Show("El rando de monto 5 debe ser mayor que el monto 4.", "Alerta Requerida", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                    if (montoFin5 <= montoInicio5)
                    {
                        MessageBox.Show("El monto final debe ser mayor que el inicio", "Alerta Requerida", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                    if (chkAutorizacion5.Checked)
                    {
                        autorizacion5 = 1;
                        if (dgAutorizados5.Rows.Count == 0)
                        {
                            MessageBox.Show("Debe asignar lo autorizacion a este monto. Sino desmarque la opcion de autorizacion", "Alerta Requerida", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return false;
                        }
                        cantidad5 = Convert.ToInt32(txtFirmas5.Text);
                        if (cantidad5 > dgAutorizados5.Rows.Count)
                        {
                            MessageBox.Show("La cantidad de autorizaciones es superior a la cantidad de usuarios  autorizados.", "Alerta Requerida", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Los montos deben ser numericos", "SAed", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;

                }
            }


            // Range 6 follows the same steps, chained to montoFin5; there is no following range to
            // compare it with.
            if (chkMonto6.Checked)
            {
                try
                {
                    montoInicio6 = double.Parse(txtMontoInicio6.Text);
                    montoFin6 = double.Parse(txtMontoFin6.Text);

                    if (montoInicio6 <= montoFin5)
                    {
                        MessageBox.Show("El rando de monto 6 debe ser mayor que el monto 5.", "Alerta Requerida", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                    if (montoFin6 <= montoInicio6)
                    {
                        MessageBox.Show("El monto final debe ser mayor que el inicio", "Alerta Requerida", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                    if (chkAutorizacion6.Checked)
                    {
                        autorizacion6 = 1;
                        if (dgAutorizados6.Rows.Count == 0)
                        {
                            MessageBox.Show("Debe asignar lo autorizacion a este monto. Sino desmarque la opcion de autorizacion", "Alerta Requerida", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return false;
                        }
                        cantidad6 = Convert.ToInt32(txtFirmas6.Text);
                        if (cantidad6 > dgAutorizados6.Rows.Count)
                        {
                            MessageBox.Show("La cantidad de autorizaciones es superior a la cantidad de usuarios  autorizados.", "Alerta Requerida", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Los montos deben ser numericos", "SAed", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;

                }
            }
            // Reached only when every checked range passed. It is also reached, returning true,
            // when no range is checked at all.
            return true;
        }



        /// <summary>
        /// Checks a single range given by its arguments, with no chaining to a neighbouring range;
        /// numeroMonto only fills the message text. The authorization part reads the set 1
        /// checkbox, grid and text box and writes autorizacion1 and cantidad1, whatever numeroMonto
        /// is.
        /// </summary>
        private bool VALIDATE_Montos(double montoInicio, double montoFin, string numeroMonto)
        {
            bool resultado = true;
            try
            {
                // Start equal to end fails: 100 to 100 returns false, and 100 to 100.5 continues.
                if (montoInicio >= montoFin)
                {
                    MessageBox.Show("El rando de monto " + numeroMonto + " debe ser mayor que el monto " + numeroMonto, "Alerta Requerida", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }

                if (montoFin <= montoInicio)
                {
                    MessageBox.Show("El rando de monto " + numeroMonto + " debe ser menor que el monto siguiente." + numeroMonto, "Alerta Requerida", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }


                // The rule matches getObtenerValores: with authorization checked, dgAutorizados1
                // needs at least one row, and at least as many rows as the requested signatures.
                if (chkAutorizacion1.Checked)
                {
                    autorizacion1 = 1;
                    if (dgAutorizados1.Rows.Count == 0)
                    {
                        MessageBox.Show("Debe asignar lo autorizacion a este monto. Sino desmarque la opcion de autorizacion", "Alerta Requerida", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                    cantidad1 = Convert.ToInt32(txtFirmas1.Text);
                    if (cantidad1 > dgAutorizados1.Rows.Count)
                    {
                        MessageBox.Show("La cantidad de autorizaciones es superior a la cantidad de usuarios  autorizados.", "Alerta Requerida", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                }


            }
            catch
            {

            }

            // An exception thrown in the try, such as a non-integer txtFirmas1, is caught without
            // any message, so the method still returns true.
            return resultado;
        }
        #endregion

/// <summary>
/// Moves the current row of dgDisponibles2 into the DataTable bound to dgAutorizados2, copying only
/// its first two cells into codigo_plaza and descripcion, then removes it from dgDisponibles2.
/// dgAutorizados2 must be bound to a DataTable with those columns; otherwise the as cast yields
/// null and NewRow throws NullReferenceException. A null CurrentRow also throws.
/// </summary>
private void dgDisponibles2_DoubleClick(object sender, EventArgs e)
{
            if (dgDisponibles2.RowCount > 0)
            {
                DataTable origen = dgAutorizados2.DataSource as DataTable;


                DataRow nuevaFila = origen.NewRow();
                nuevaFila["codigo_plaza"] = dgDisponibles2.CurrentRow.Cells[0].Value.ToString();
                nuevaFila["descripcion"] = dgDisponibles2.CurrentRow.Cells[1].Value.ToString();
                origen.Rows.Add(nuevaFila);
                // The added row appears through the grid's existing binding; this assignment
                // points the grid at the same table again.
                dgAutorizados2.DataSource = origen;

                // The index is read after the add, which changes only the other grid, so it still
                // identifies the row that was just copied.
                int selectedRowIndex = dgDisponibles2.CurrentRow.Index;
                dgDisponibles2.Rows.RemoveAt(selectedRowIndex);

            }
}

        /// <summary>
        /// Performs the same move as the dgDisponibles2 double-click, started from the assign
        /// button. It uses the same row and binding preconditions.
        /// </summary>
        private void btnAsignarMonto2_Click(object sender, EventArgs e)
        {
            if (dgDisponibles2.Rows.Count > 0)
            {
                DataTable origen = dgAutorizados2.DataSource as DataTable;


                DataRow nuevaFila = origen.NewRow();
                nuevaFila["codigo_plaza"] = dgDisponibles2.CurrentRow.Cells[0].Value.ToString();
                nuevaFila["descripcion"] = dgDisponibles2.CurrentRow.Cells[1].Value.ToString();
                origen.Rows.Add(nuevaFila);
                dgAutorizados2.DataSource = origen;

                int selectedRowIndex = dgDisponibles2.CurrentRow.Index;
                dgDisponibles2.Rows.RemoveAt(selectedRowIndex);

            }
        }

/// <summary>
/// Reverse move for set 2: returns the current authorized row to dgDisponibles2's DataTable, which
/// likewise needs codigo_plaza and descripcion columns. Cells are copied by position, so the
/// authorized grid's first two columns must hold the code and the description in that order.
/// </summary>
private void dgAutorizados2_DoubleClick(object sender, EventArgs e)
{


            if (dgAutorizados2.RowCount > 0)
            {
                DataTable origen = dgDisponibles2.DataSource as DataTable;

                DataRow nuevaFila = origen.NewRow();
                nuevaFila["codigo_plaza"] = dgAutorizados2.CurrentRow.Cells[0].Value.ToString();
                nuevaFila["descripcion"] = dgAutorizados2.CurrentRow.Cells[1].Value.ToString();
                origen.Rows.Add(nuevaFila);
                dgDisponibles2.DataSource = origen;

                int selectedRowIndex = dgAutorizados2.CurrentRow.Index;
                dgAutorizados2.Rows.RemoveAt(selectedRowIndex);
            }
}

/// <summary>
/// Moves the current row of dgDisponibles3 into the DataTable bound to dgAutorizados3, with the
/// same binding and null-row preconditions as set 2.
/// </summary>
private void dgDisponibles3_DoubleClick(object sender, EventArgs e)
{
            if (dgDisponibles3.RowCount > 0)
            {
                DataTable origen = dgAutorizados3.DataSource as DataTable;


                DataRow nuevaFila = origen.NewRow();
                nuevaFila["codigo_plaza"] = dgDisponibles3.CurrentRow.Cells[0].Value.ToString();
                nuevaFila["descripcion"] = dgDisponibles3.CurrentRow.Cells[1].Value.ToString();
                origen.Rows.Add(nuevaFila);
                dgAutorizados3.DataSource = origen;

                int selectedRowIndex = dgDisponibles3.CurrentRow.Index;
                dgDisponibles3.Rows.RemoveAt(selectedRowIndex);
            }
}

        /// <summary>
        /// Button version of the set 3 move. Rows.Count and RowCount give the same count here.
        /// </summary>
        private void btnAsignarMonto3_Click(object sender, EventArgs e)
        {
            if (dgDisponibles3.Rows.Count > 0)
            {
                DataTable origen = dgAutorizados3.DataSource as DataTable;


                DataRow nuevaFila = origen.NewRow();
                nuevaFila["codigo_plaza"] = dgDisponibles3.CurrentRow.Cells[0].Value.ToString();
                nuevaFila["descripcion"] = dgDisponibles3.CurrentRow.Cells[1].Value.ToString();
                origen.Rows.Add(nuevaFila);
                dgAutorizados3.DataSource = origen;

                int selectedRowIndex = dgDisponibles3.CurrentRow.Index;
                dgDisponibles3.Rows.RemoveAt(selectedRowIndex);

            }
        }

/// <summary>
/// Reverse move for set 3: returns the current authorized row to dgDisponibles3's DataTable,
/// copying the first two cells by position.
/// </summary>
private void dgAutorizados3_DoubleClick(object sender, EventArgs e)
{
            if (dgAutorizados3.RowCount > 0)
            {
                DataTable origen = dgDisponibles3.DataSource as DataTable;

                DataRow nuevaFila = origen.NewRow();
                nuevaFila["codigo_plaza"] = dgAutorizados3.CurrentRow.Cells[0].Value.ToString();
                nuevaFila["descripcion"] = dgAutorizados3.CurrentRow.Cells[1].Value.ToString();
                origen.Rows.Add(nuevaFila);
                dgDisponibles3.DataSource = origen;

                int selectedRowIndex = dgAutorizados3.CurrentRow.Index;
                dgAutorizados3.Rows.RemoveAt(selectedRowIndex);
            }
}

/// <summary>
/// Moves the current row of dgDisponibles4 into the DataTable bound to dgAutorizados4, using the
/// same column names and removal order as the other sets.
/// </summary>
private void dgDisponibles4_DoubleClick(object sender, EventArgs e)
{
            if (dgDisponibles4.RowCount > 0)
            {
                DataTable origen = dgAutorizados4.DataSource as DataTable;


                DataRow nuevaFila = origen.NewRow();
                nuevaFila["codigo_plaza"] = dgDisponibles4.CurrentRow.Cells[0].Value.ToString();
                nuevaFila["descripcion"] = dgDisponibles4.CurrentRow.Cells[1].Value.ToString();
                origen.Rows.Add(nuevaFila);
                dgAutorizados4.DataSource = origen;

                int selectedRowIndex = dgDisponibles4.CurrentRow.Index;
                dgDisponibles4.Rows.RemoveAt(selectedRowIndex);
            }
}
    }
}
