/*
 * Checks the articles in a request grid against the department's yearly or monthly budget per
 * article family. It then reports totals and shortfalls in message boxes and can open a comparison
 * dialog with the per-family figures. validarPresupuestoConFamilia drives the flow: it builds
 * quoted code lists from the grid, loads families and unit-cost rows, and stops if any article
 * lacks a family. Otherwise it computes a requested amount per family row and compares it with
 * each budget row. The remaining methods are form helpers sharing the partial class's fields: a
 * classification code lookup, a signer check that can close the form, a registry probe, a
 * read-only check that hides toolbar buttons and a wait window toggle.
 * validarPresupuestoConFamilia uses the caller's connection, while the helpers that open their own
 * connection close it before showing any message.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;


namespace Sistema_Presupuesto
{
    public partial class frmSolicitud : Form
    {
        /// <summary>
        /// Reads the grid by position: cell 2 is the article code, cell 4 the quantity and cell 10
        /// the value matched against idFamilia in the approvals query. Every DataTable column below
        /// is also read by index, so the column order of the queried views and of the select list
        /// must stay as it is.
        /// </summary>
        private void validarPresupuestoConFamilia(String anio, String idDepto, DataGridView dgvMovs, SqlConnection conPresConFam)
        {
            // Holds the per-family requested amount inside the first matching loop, then is reused
            // for the department's first shortfall total from PresupuestoDepFalPen.
            Double presPendGral = 0;
            Double presPend = 0;
            Double totalsol = 0;
            Double total = 0;
            Double totalanio = 0;
            Boolean msj1 = false; //false -> mensaje sin excedente, true -> mensaje con excedente
            Boolean costoAgregado = false; //estado que indica si ya se agrego el costo de mercado escrito por el comprador a un registro del spCoordinador
            String articulos = "";
            String presConfMensajeConExcedente = "";
            String idTipoPresTexto = "E";
            String presConfMensajeAprobado = "Presupuesto disponible de $";
            String clasiPresAnual = "";
            String descDepa = "";
            String queryCatPres = "";
            int contMsj = 0;
            DataTable dtDepaDetallePresupuesto = new DataTable();
            DataTable dtPresConFamArt = new DataTable();
            DataTable dtFamilias = new DataTable();
            // Each row adds its quoted code with single quotes doubled, so codes A1 and B'2 give
            // 'A1','B''2'; duplicate codes stay in the list.
            foreach (DataGridViewRow row in dgvMovs.Rows)
            {
                articulos += articulos != "" ? ",'" + Convert.ToString(row.Cells[2].Value).Replace("'", "''") + "'" : "'" + Convert.ToString(row.Cells[2].Value).Replace("'", "''") + "'";
                queryCatPres += queryCatPres != "" ? ",'" + Convert.ToString(row.Cells[10].Value).Replace("'", "''") + "'" : "'" + Convert.ToString(row.Cells[10].Value).Replace("'", "''") + "'";
            }
            //buscar las familias de los articulos
            dtFamilias = objFunciones.getSelectQueryBusquedaGrid("harticulo" + clasificacion + " a inner join hfamilia" + clasificacion + " f on a.class = f.cfam", "*", "articulo in (" + articulos + ") and bloqueado = 0", conPresConFam);
            //buscar saldos de las familias
            dtPresConFamArt = objFunciones.getSelectQueryBusquedaGrid("htratamientopresup", "saldospresxfam", "bloqueado = 0 and familiaarticulo in (" + articulos + ")", conPresConFam);
            // When the saldos query returns null or no rows, whole harticulo rows are loaded
            // instead, and the matching loop below reads their columns 0, 1 and 2 by position just
            // the same.
            if (dtPresConFamArt == null || dtPresConFamArt.Rows.Count == 0)
            {
                dtPresConFamArt = objFunciones.getSelectQueryBusquedaGrid("harticulo", "*",
                                "articulo in (" + articulos + ")", conPresConFam);
            }
            //verificar articulos sin familia asignada
            articulos = "";
            int vazios = 0;
            Boolean esPrimero = true;
            foreach (DataRow row in dtFamilias.Rows)
            {
                if (!row[2].ToString().Equals("0") && esPrimero)
                {
                    articulos += articulos != "" ? ",'" + row[2] + "'" : "'" + row[2] + "'";
                }
                else
                {
                    //limpiar el string articulos y cambiar la variable 'esPrimero'  a false
                    //para no entrar de nuevo en este bloque
                    if (esPrimero)
                    {
                        articulos = "";
                        esPrimero = false;
                    }
                    if (row[2].ToString().Equals("0"))
                    {
                        articulos += articulos != "" ? ",'" + row[1] + "'" : "'" + row[1] + "'";
                        vazios++;
                    }
                }
            }

            //si hay productos sin familia mostrarlos y no proceder con la validacion
            if(!esPrimero)
            {

                String mens1 = "El producto ";
                String mens2 = "no tiene familia asignada";
                if (vazios > 1)
                {
                    mens1 = "Los productos ";
                    mens2 = "no tienen familia asignada";
                }

                MessageBox.Show( mens1 + articulos + " " + mens2 + ", solicitar a compras.", "Atención", MessageBoxButtons.OK,MessageBoxIcon.Information);
            }else {
                //obtener el presupuesto de las familias del departamento
                dtDepaDetallePresupuesto = objFunciones.getSelectQueryBusquedaGrid("getPresupuestoUsado", "id, necesaria1, actual1, necesaria2, actual2, " +
                                "necesaria3, actual3, necesaria4, actual4, necesaria5, actual5, necesaria6, actual6, cfam, SUM(necAnu) as necAnu, '' as aprobado",
                                "anio = " + anio + " and codEstatus not in ('CA','RA') and " +
                                "idFamilia in (" + articulos + ") and idDepartamento = " + idDepto + " GROUP BY id, necesaria1, actual1, necesaria2, actual2," +
                                "necesaria3, actual3, necesaria4, actual4, necesaria5, actual5, necesaria6, actual6, cfam", conPresConFam);
                if (dtDepaDetallePresupuesto != null && dtDepaDetallePresupuesto.Rows.Count > 0)
                {
                    if (dtPresConFamArt != null && dtPresConFamArt.Rows.Count > 0)
                    {
                        Double necAnu = 0;
                        Double cantNecAnu = 0;
                        String artFam = "";
                        int c1 = 0;
                        // Matching is a single forward pass. c1 keeps the position in
                        // dtPresConFamArt, and the inner loop stops at the first row whose column
                        // 0 differs. The rows for each family row must therefore be contiguous and
                        // in the same order as dtFamilias; a family row with no match at position
                        // c1 gets zero.
                        foreach (DataRow row in dtFamilias.Rows)
                        {
                            //desde donde debe empezar a buscar en los saldos de las familias
                            for (int dgvFrom = c1; dgvFrom < dtPresConFamArt.Rows.Count; dgvFrom++)
                            {
                                if (row[0].ToString().Equals(dtPresConFamArt.Rows[dgvFrom][0].ToString()))
                                {
                                    Double costoUnit = Double.Parse(dtPresConFamArt.Rows[dgvFrom][1].ToString());
                                    contMsj = int.Parse(dtPresConFamArt.Rows[dgvFrom][2].ToString());
                                    artFam = row[1].ToString();

                                    // The grid quantities for the article are summed only on the
                                    // first matching row, and later matching rows reuse that sum.
                                    // With costs 10 and 20 and a total quantity of 3, necAnu is 30
                                    // + 60 = 90.
                                    if (!costoAgregado) //sino se agrego el costo agregarlo
                                    {
                                        foreach (DataGridViewRow fila in dgvMovs.Rows)
                                        {
                                            if (fila.Cells[2].Value.ToString().Equals(artFam))
                                            {
                                                cantNecAnu += Double.Parse(fila.Cells[4].Value.ToString());
                                            }
                                        }
                                        costoAgregado = true;
                                    }
                                    necAnu += (costoUnit * cantNecAnu);
                                }
                                else
                                {
                                    break;
                                }
                                c1++;
                            }
                            // The sum is divided by the count from the last matching row, so 90
                            // with a count of 2 stores 45 in column 4 of the family row. With no
                            // match or a zero count, 0 is stored. All accumulators are then reset
                            // for the next family row.
                            if (necAnu > 0 && contMsj > 0)
                            {
                                presPendGral += (necAnu / contMsj);
                            }
                            row[4] = presPendGral;
                            artFam = "";
                            presPendGral = 0;
                            cantNecAnu = 0;
                            necAnu = 0;
                            contMsj = 0;
                            costoAgregado = false;
                        }

                        // idTipoPres 0 selects the monthly view: the period suffix becomes "/"
                        // plus the current month, e.g. "/3" in March. That suffix is appended to
                        // anio in the approvals query and used as periodo in both shortfall
                        // queries. Otherwise the suffixes stay empty and the label letter changes
                        // from E to D.
                        if (idTipoPres == 0)
                        {
                            clasiPresAnual = "/" + DateTime.Today.Month.ToString();
                            descDepa = "/" + DateTime.Today.Month.ToString();
                        }
                        else
                        {
                            idTipoPresTexto = "D";
                        }

                        // Rows are read as column 0, a value copied into aprobado, and column 1,
                        // the id matched against the budget row id; because of the ORDER BY the
                        // last matching row wins.
                        DataTable dtPresActGral = objFunciones.getSelectQueryBusquedaGrid("getAprobacion" + clasificacion + "Solicitudes",
                            "*", "idEstatus not in (3,4) and idDepartamento = " + idDepto + " and anio = '" + anio + clasiPresAnual + "' and clasificacion = '" + clasificacion + "' and tipo = '" + clasificacion + "' and idFamilia in (" + queryCatPres + ") ORDER BY Presupuesto" + clasificacion, conPresConFam);
                        foreach(DataRow rows in dtDepaDetallePresupuesto.Rows)
                        {
                            if (idTipoPres == 0)
                            {
                                // Monthly mode takes the column whose index equals the month
                                // number, counting id as column 0, so in March column 3 is read.
                                presPend = Double.Parse(rows[Int32.Parse(DateTime.Today.Month.ToString())].ToString());
                            }
                            else
                            {
                                // With the 16 selected columns the bound is 12, so columns 1
                                // through 12 are added, leaving out id, cfam, necAnu and aprobado.
                                for (int i = 1; i <= dtDepaDetallePresupuesto.Columns.Count - 4; i++)
                                {
                                    presPend += Double.Parse(rows[i].ToString());
                                }
                            }

                            // The requested amount for this budget row is the sum of the column 4
                            // values computed above for every family row whose column 3 equals the
                            // budget id.
                            foreach (DataRow rowss in dtFamilias.Rows)
                            {
                                if (rows[0].ToString().Equals(rowss[3].ToString()))
                                {
                                    totalsol += Double.Parse(rowss[4].ToString());
                                }
                            }
                            if (dtPresActGral != null && dtPresActGral.Rows.Count > 0)
                            {
                                foreach (DataRow rowsss in dtPresActGral.Rows)
                                {
                                    if (rows[0].ToString().Equals(rowsss[1].ToString()))
                                    {
                                        rows[15] = rowsss[0].ToString();
                                    }
                                }
                            }

                            rows[14] = totalsol;
                            total += totalsol;
                            totalanio += presPend;
                            // A budget row whose requested amount exceeds its available amount
                            // sets the excess flag and adds its id to the list, marked as without
                            // family when its cfam is "0". presPend and totalsol are reset because
                            // they are reused for the next row.
                            if (totalsol > presPend)
                            {
                                msj1 = true;
                                if (!rows[13].ToString().Equals("0"))
                                {
                                    presConfMensajeConExcedente = presConfMensajeConExcedente + "\r\n" + rows[0].ToString() + ",";
                                }
                                else
                                {
                                    presConfMensajeConExcedente = presConfMensajeConExcedente + "\r\n" + rows[0].ToString() + " sin familia asignada,";
                                }
                            }
                            presPend = 0;
                            totalsol = 0;
                        }
                    }

                    // Both shortfall queries return the absolute value of a summed faltante. The
                    // second counts only negative faltante rows whose codEstatus is not CA or RA,
                    // that have a family and a classification, and whose budget is positive.
                    presPendGral = objFunciones.getSelectQueryDouble("PresupuestoDepFalPen",
                        "ABS(SUM(faltante)) as faltante", "cfg_departamentos_id = " +
                        idDepto + " and anio = " + anio + " and periodo = '" + clasiPresAnual + "'", conPresConFam);

                    StringBuilder queryPARA = new StringBuilder();
                    queryPARA.Clear();
                    queryPARA.AppendLine("SELECT ABS(SUM(faltante)) AS faltante");
                    queryPARA.AppendLine("FROM getPresupuestoDepPARAFaltante");
                    queryPARA.AppendLine("WHERE faltante < 0");
                    queryPARA.AppendLine("AND codEstatus NOT IN ('CA','RA')");
                    queryPARA.AppendLine("AND idFamilia IS NOT NULL");
                    queryPARA.AppendLine("AND clasificacion IS NOT NULL");
                    queryPARA.AppendLine("AND presupuesto > 0");
                    queryPARA.AppendLine("AND (idDepartamento = " + idDepto + ")");
                    queryPARA.AppendLine("AND anio = '" + anio + "'");
                    queryPARA.AppendLine("AND periodo = '" + descDepa + "'");
                    Double presPendGralPARA = objFunciones.getSelectQueryDouble(queryPARA.ToString(), conPresConFam);

                    // The remaining budget is the period budget minus both shortfalls minus the
                    // requested total. For example, 1000 − 100 − 50 − 900 gives −50, which
                    // switches the label to faltante and is shown as -50.00.
                    Double presConfExc = 0;
                    presConfExc = presConfExc + presPendGral + presPendGralPARA;
                    Double presConfPendFam = totalanio - presPendGral - presPendGralPARA - total;
                    if (presConfPendFam < 0)
                    {
                        presConfMensajeAprobado = "Presupuesto faltante de $";
                    }
                    String mensajePresConf = "Presupuesto " + idTipoPresTexto + " anual de $" + totalanio.ToString("N2") +
                        "\r\nPresupuesto actual de $" + presConfExc.ToString("N2") +
                        "\r\nPresupuesto Solicitudes de $" + total.ToString("N2") + "\r\n" +
                        presConfMensajeAprobado + presConfPendFam.ToString("N2");
                    // With an excess and more than one budget row, the user may open the
                    // adjustment dialog. With a single row only an informational message is shown,
                    // and with no excess only the summary is shown.
                    if (msj1)
                    {
                        if (dtDepaDetallePresupuesto.Rows.Count > 1)
                        {
                            DialogResult opt = MessageBox.Show("Los productos que no cuentan con presupuesto suficiente, favor de generar un excedente:" + presConfMensajeConExcedente + "\r\n" +
                                mensajePresConf + "\r\nDeseas Ajustar Solicitud?", "Atención", MessageBoxButtons.YesNo);
                            if (opt == DialogResult.Yes)
                            {
                                string salto = "⠀\r\n";
                                // This summary shows only the first shortfall as the current
                                // budget, while mensajePresConf above adds both shortfalls.
                                string mensajeCompraTotal = "Costo Solicitud de $" + total.ToString("N2") + salto +
                                    "Presupuesto " + idTipoPresTexto + " anual de $" + totalanio.ToString("N2") + salto +
                                    "Presupuesto actual de $" + presPendGral.ToString("N2") + salto +
                                    presConfMensajeAprobado + presConfPendFam.ToString("N2");

                                Boolean esMesual = false;
                                DataTable tabla = new DataTable();
                                tabla.Columns.Add("cdgempleado");
                                tabla.Columns.Add("doc");
                                tabla.Columns.Add("linea");
                                tabla.Columns.Add("cod");
                                tabla.Columns.Add("descripcion");
                                tabla.Columns.Add("saldo_periodo_act");
                                tabla.Columns.Add("saldo_periodo_sig");
                                tabla.Columns.Add("saldo_entrante");
                                tabla.Columns.Add("salidasxconsumo");
                                tabla.Columns.Add("reservado");
                                tabla.Columns.Add("pendiente_entrega");
                                tabla.Columns.Add("solicitado");
                                tabla.Columns.Add("saldo_real");
                                tabla.Columns.Add("clasificacion");
                                tabla.Columns.Add("saldo_pendiente");

                                // Each budget row is copied by position: column 15 (approval) goes
                                // into the column named clasificacion, and column 14 (requested
                                // amount) goes into saldo_pendiente.
                                foreach (DataRow columns in dtDepaDetallePresupuesto.Rows)
                                {
                                    tabla.Rows.Add(
                                        columns[0].ToString(),
                                        columns[1].ToString(),
                                        columns[2].ToString(),
                                        columns[3].ToString(),
                                        columns[4].ToString(),
                                        columns[5].ToString(),
                                        columns[6].ToString(),
                                        columns[7].ToString(),
                                        columns[8].ToString(),
                                        columns[9].ToString(),
                                        columns[10].ToString(),
                                        columns[11].ToString(),
                                        columns[12].ToString(),
                                        columns[15].ToString(),
                                        columns[14].ToString());
                                }
                                // esMesual is set when idTipoPres is not 0. It is passed to the
                                // dialog together with the current month and the summary text, and
                                // ShowDialog blocks until the dialog closes.
                                if(idTipoPres != 0)
                                {
                                    esMesual = true;
                                }
                                frmCompCot compco = new frmCompCot(tabla,esMesual, Int32.Parse(DateTime.Today.Month.ToString()), mensajeCompraTotal, 3);
                                compco.ShowDialog();
                            }
                        }
                        else
                        {
                            MessageBox.Show("Los productos que no cuentan con presupuesto suficiente, favor de generar un excedente:" + presConfMensajeConExcedente + "\r\n" +
                                mensajePresConf, "Atención", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        MessageBox.Show("\r\n" + mensajePresConf, "Atención", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    MessageBox.Show("No se encontró presupuesto para los productos de la solicitud.", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Maps product type ids 25 to 30 to a short classification code; any other id, including 0
        /// or a negative one, falls back to "art", the same as 25.
        /// </summary>
        private string seleccionClasificacion(int idCarProd)
        {
            switch (idCarProd)
            {
                case 25:
                    return "art";
                case 26:
                    return "ant";
                case 27:
                    return "ser";
                case 28:
                    return "fie";
                case 29:
                    return "arch";
                case 30:
                    return "biol";
            }
            return "art";
        }
        /// <summary>
        /// Looks up the department code from the combo box text, runs the permission query behind
        /// isCompra and reads the configured firma for program 131 and that department. The
        /// connection is closed before any dialog is shown.
        /// </summary>
        private void existenciaFirmas()
        {
            //buscar en base de datos el usuario de firma (iduser) por compradores
            string campo = "firma";
            string tabla = "hparametro_usuario";

            SqlConnection conPresConFam = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            int idDepto = objFunciones.getSelectQueryId("codigo", "hdepto", "descripcion = '" + cbDepartamento.Text.Replace("'", "''") + "'",conPresConFam);
            //Solicitar presupuesto 
            String cond = "programa_id = 131 and iddepartamento = " + idDepto.ToString();
            Boolean isCompra = objFunciones.getSelectQueryPermiso("iprivilegios", "permisos", "ilogin = 2 and iPrograma = " + iduser.ToString(), conPresConFam);

            String res = objFunciones.getSelectQueryString(campo, tabla, cond, conPresConFam);
            objFuncionesConexionSQL.doCerrarConexionSQL(conPresConFam);

            // Only a user without that permission whose department has no firma is stopped:
            // existeFirma is set false, and answering No closes the form, while Yes leaves it open
            // with the flag still false.
            if (!isCompra && String.IsNullOrEmpty(res))
            {

                existeFirma = false;
                if (MessageBox.Show("No se ha configurado la firma para el departamento " + cbDepartamento.Text + ", favor de\r\nrealizar clic en el botón SI para nombrar a un" +
                    "\r\nfirmante previamente asignado o NO para cancelar\r\ny contratar a un responsable.", "Aviso", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.No)
                {
                    Close();
                }
            }
        }

        /// <summary>
        /// Walks HKEY_LOCAL_MACHINE to SOFTWARE, then Microsoft, then looks for one subkey by name,
        /// comparing each level case-insensitively. It returns true only when that third-level key
        /// exists. Registry.LocalMachine follows the process's registry view, so a 32-bit process
        /// on 64-bit Windows reads the redirected 32-bit branch.
        /// </summary>
        private bool crystalInstalado()
        {
            bool enc = false;
            RegistryKey localKey = Registry.LocalMachine;
            foreach (string subKey in localKey.GetSubKeyNames())
            {
                if (subKey.Equals("SOFTWARE", StringComparison.OrdinalIgnoreCase))
                {
                    RegistryKey key = localKey.OpenSubKey(subKey);
                    if (key != null)
                    {
                        foreach (string subKey2 in key.GetSubKeyNames())
                        {
                            if (subKey2.Equals("Microsoft", StringComparison.OrdinalIgnoreCase))
                            {
                                RegistryKey key1 = key.OpenSubKey(subKey2);
                                if (key1 != null)
                                {
                                    foreach (string subKey3 in key1.GetSubKeyNames())
                                    {
                                        if (subKey3.Equals("Business Objects", StringComparison.OrdinalIgnoreCase))
                                        {
                                            enc = true;
                                        }
                                    }
                                    // These breaks end each scan once the first matching key has
                                    // been opened and searched, so only the first SOFTWARE and
                                    // Microsoft entries are examined.
                                    break;
                                }
                            }
                        }
                        break;
                    }
                    break;
                }
            }
            return enc;
        }

        /// <summary>
        /// Returns false and puts the form into view-only mode when the consulted request has an
        /// ACEwsEmail value of 1 in hflujoSolicitud. An empty solicitudConsultar skips the database
        /// and returns true.
        /// </summary>
        private Boolean validarAutorizacion()
        {
            if (!solicitudConsultar.Equals(""))
            {
                string datos = "";
                SqlConnection conPresConFam = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                datos = objFunciones.getSelectQueryString(" hflujoSolicitud ", " ACEwsEmail"," ACEwsDoto=" + solicitudConsultar + " and ACEwsEmail = 1", conPresConFam);
                if (!datos.Equals(""))
                {
                    //como son permisos de SP coordinador y solo es consulta ocultamos los botones

                    tsbGuardarSolicitud.Visible = false;
                    tsbAutorizarSolicitud.Visible = false;
                    tsbRechazarSolicitud.Visible = false;
                    // The value from the first query is reused as the group id for the grupos
                    // lookup shown in the warning. The connection is closed on both branches
                    // before returning.
                    datos = objFunciones.getSelectQueryString("iprivilegios", "grupos", " iDgrupos=" + datos, conPresConFam);
                    objFuncionesConexionSQL.doCerrarConexionSQL(conPresConFam);
                    MessageBox.Show("La solicitud que quiere consultar es de un gerente de nivel " + datos + ", por lo que no se podrá modificar. ", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                else
                {
                    objFuncionesConexionSQL.doCerrarConexionSQL(conPresConFam);
                }
            }
            return true;
        }
        /// <summary>
        /// Passing true shows the wait window owned by this form, optionally with a message, then
        /// blocks the calling thread for one second so it can appear. Passing false closes the same
        /// waitForm and brings this form back to the front.
        /// </summary>
        private void ventanaEspera(Boolean onOff, Boolean conMens = false, String mensaje = "")
        {
            if (onOff)
            {
                waitForm.Show(this, conMens, mensaje);
                Thread.Sleep(1000);

            }
            else
            {
                waitForm.Close();
                this.BringToFront();
            }
        }
    }
}
