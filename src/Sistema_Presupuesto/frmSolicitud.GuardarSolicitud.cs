/*
 * Writes the purchase request to the database. doGuardar inserts a new SolM header and one
 * Solicitudes row per grid line. doActualizar overwrites an existing header, deletes the queued
 * detail rows, inserts new lines, updates saved ones and reloads the grid. Both methods resolve
 * department name, profile and cost center from itdepartamentoPvI using the department combo text,
 * and both take classifications and extra fields from form state. Grid cells are read by position:
 * 1 item, 2 article id, 3 description, 4 quantity, 5 unit, 6 cost center, 7 note, 8 saved detail
 * id (empty for a new line), 9 status.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;//para el reporte
using CrystalDecisions.Shared;//para el reporte
using AxAcroPDFLib;


namespace Sistema_Presupuesto
{
    public partial class frmSolicitud : Form
    {
        #region Metodos

        /// <summary>
        /// Este metodo nos permite insertar el registro en el sql
        /// </summary>
        /// <returns></returns>
        private int doGuardar(string estatus, string tipoSolicitud, string prioridad, int autorizo)
        {
            //autorizo = 1 autorizada, 0 no autorizada
            bool error = false;
            //---
            tsmiDocComercial.Visible = true;
            // These buttons are switched off before any database work. Only New and Close come
            // back, and only after a successful save.
            tsbNuevaSolicitud.Visible = false;
            btnAgregar.Enabled = false;
            btnEliminar.Enabled = false;
            tsbGuardarSolicitud.Visible = false;
            tsbImprimirSolicitud.Visible = false;
            tsbCerrarSolicitud.Visible = false;
            btnCamExt.Enabled = false;
            //---
            int idSol = 0;
            int consecutivo = 0;
            string articulo = "";
            //---
            string valores;
            string campos;
            string condiciones;
            //---
            string fecha = "";
            string file = "";
            string descripcionNombrePlan = "";
            string clas1 = "0";
            string clas2 = "0";
            //---
            string solDepartamento="";
            string reqPresupuesto="";
            string departamento="";
            string compradores = "0";

            SqlConnection cnn2 = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            //------------------------------

            fecha = dtpSolicitud.Value.ToString(formatoFechaSQL);

            // All three lookups match [no.] against the combo's text, so the text must hold the
            // department number.
            solDepartamento = objFunciones.getSelectQueryString("itdepartamentoPvI", "nombre", "[no.]='" + cbDepartamento.Text + "'", cnn2);
            reqPresupuesto = objFunciones.getSelectQueryString("itdepartamentoPvI", "idperfil", "[no.]='" + cbDepartamento.Text + "'", cnn2);
            departamento = objFunciones.getSelectQueryString("itdepartamentoPvI", "CC", "[no.]='" + cbDepartamento.Text + "'", cnn2);

            // Each classification stays "0" unless its visibility flag is set and the combo has a
            // selection.
            if (cbClas1Vis && cbClas1.SelectedIndex > -1)
            {
                clas1 = cbClas1.SelectedValue.ToString();
            }
            if (cbClas2Vis && cbClas2.SelectedIndex > -1)
            {
                clas2 = cbClas2.SelectedValue.ToString();
            }

            foreach (DataGridViewRow row in dgLista.Rows)
            {
                if (consecutivo != 0 & dgLista.RowCount > consecutivo)
                {
                    descripcionNombrePlan += ",";
                }
                descripcionNombrePlan = descripcionNombrePlan + "'" + row.Cells[1].Value.ToString();
                consecutivo++;
            }
            consecutivo = 0;

            file = comillas(ArchDirectTemp);
            var observ = "";
            observ = comillas(rtxtObservacionesS.Text);

            // The buyer defaults to "0" when none is selected.
            if (cbCompradores.SelectedIndex > -1)
            {
                compradores = cbCompradores.SelectedValue.ToString();
            }

            // The two branches differ only in ITUsuarioIDAutoriza. The authorizing branch fills
            // that column with iduser, not with the autorizo value.
            if (autorizo == 0)
            {
                //TABLA
                valores = "SolM";
                campos = "idDepartamento,ITAutorizRequPres,FechaSolicitud,idUsuario,Prioridad,ITEstatus,CentroCostos,observ1,ITDOC,ReqPresupuesto,idDocCom,idProyecto,ClasePresup1,ClasePresup2,campoi1,campoi2,campoi3,campodatetime,campoext1,campoext2,campoext3,campoext4,idCompr";
                // camposExtras must hold at least eight entries: 0–2 are quoted as text, 3–6 are
                // inserted unquoted, and 7 goes through DateTime.Parse, which throws if it is not
                // a date.
                condiciones = "'" + solDepartamento + "','" + tipoSolicitud + "','" + fecha + "'," + iduser + ",'" + prioridad + "','" + estatus + "','" + departamento + "','" + observ + "','" + file + "'," + reqPresupuesto + "," + idDocCom + "," + idProy + "," + clas1 + "," + clas2 + ",'" + camposExtras[0] + "','" + camposExtras[1] + "','" + camposExtras[2] + "','" + DateTime.Parse(camposExtras[7]).ToString(formatoFechaSQL) + "'," + camposExtras[3] + "," + camposExtras[4] + "," + camposExtras[5] + "," + camposExtras[6] + "," + compradores;

                error = objFunciones.setInsertQuery(valores, campos, condiciones, cnn2);

                //Consultamos la ultima solicitud insertada para obtener el IDSolicitud
                idSol = objFunciones.getSelectQueryInt("SELECT CONVERT(int, @@IDENTITY)", cnn2);
            }
            else
            {
                //TABLA
                valores = "SolM";
                campos = "idDepartamento,ITAutorizRequPres,FechaSolicitud,idUsuario,Prioridad,ITEstatus,CentroCostos,ITUsuarioIDAutoriza,observ1,ITDOC,ReqPresupuesto,idDocCom,idProyecto,ClasePresup1,ClasePresup2,campoi1,campoi2,campoi3,campodatetime,campoext1,campoext2,campoext3,campoext4,idCompr";
                condiciones = "'" + solDepartamento + "','" + tipoSolicitud + "','" + fecha + "'," + iduser + ",'" + prioridad + "','" + estatus + "','" + departamento + "'," + iduser + ",'" + observ + "','" + file + "'," + reqPresupuesto + "," + idDocCom + "," + idProy + "," + clas1 + "," + clas2 + ",'" + camposExtras[0] + "','" + camposExtras[1] + "','" + camposExtras[2] + "','" + DateTime.Parse(camposExtras[7]).ToString(formatoFechaSQL) + "'," + camposExtras[3] + "," + camposExtras[4] + "," + camposExtras[5] + "," + camposExtras[6] + "," + compradores;

                error = objFunciones.setInsertQuery(valores, campos, condiciones, cnn2);

                //Consultamos la ultima solicitud insertada para obtener el IDSolicitud
                idSol = objFunciones.getSelectQueryInt("SELECT CONVERT(int, @@IDENTITY)", cnn2);
            }

            // setInsertQuery returns true when it fails, so false here means the header was
            // written.
            if (!error)
            {
                foreach (DataGridViewRow row in dgLista.Rows)
                {
                    consecutivo++;
                    string idArticulo = "";
                    // The article id fills idArticulo, idMov and codFamilia. The quantity is
                    // parsed as a float and written back as text.
                    idArticulo = row.Cells[2].Value.ToString();

                    //CAMPOS PARA PASAR A LA TABLA
                    valores = "Solicitudes";
                    campos = "idSolicitud,idArticulo,Descripcion,Item,cantidad,Unidad,CentroCostos,nota1,idMov,codFamilia,Estatus";
                    articulo = comillas(row.Cells[3].Value.ToString());

                    descripcionNombrePlan = comillas(row.Cells[7].Value.ToString());

                    condiciones = idSol + ",'"
                        + idArticulo + "','"
                        + articulo + "','"
                        + comillas(row.Cells[1].Value.ToString()) + "',"
                        + float.Parse(row.Cells[4].Value.ToString()).ToString() + ",'"
                        + comillas(row.Cells[5].Value.ToString()) + "','"
                        + comillas(row.Cells[6].Value.ToString()) + "','"
                        + descripcionNombrePlan + "','"
                        + idArticulo + "','"
                        + idArticulo + "','"
                        + comillas(row.Cells[9].Value.ToString()) + "'";
                    // The loop stops at the first failing line insert. The method then closes the
                    // connection, shows a message and returns 0.
                    error = objFunciones.setInsertQuery(valores, campos, condiciones, cnn2);
                    if (error)
                    {
                        break;
                    }
                }

                if (error)
                {
                    objFuncionesConexionSQL.doCerrarConexionSQL(cnn2);
                    System.Windows.Forms.MessageBox.Show("Solicitud no guardada", "ERP Omega", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return 0;
                }

                // After a successful save, the form, project fields and grid are cleared, so the
                // request can no longer be edited here.
                limpiarCampos();
                habilitarCampos(false);
                btnProyecto.Enabled = false;
                txtCodProy.Text = "";
                lblNomProy.Text = "";
                idProy = 0;
                //----
                tsbNuevaSolicitud.Visible = true;
                tsbCerrarSolicitud.Visible = true;
                //---
                dgLista.Rows.Clear();
                System.Windows.Forms.MessageBox.Show(" Se generó la Solicitud No. " + idSol + " correctamente", "ERP Omega", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

            }
            else
            {
                idSol = 0;
                System.Windows.Forms.MessageBox.Show("Solicitud no guardada", "ERP Omega", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            objFuncionesConexionSQL.doCerrarConexionSQL(cnn2);
            // Returns the new request id, or 0 when the header or a line failed;
            // guardarYGenerarOrdenCompra uses the returned value as the request id.
            return idSol;
        }


        /// <summary>
        /// Este metodo nos actualizara el registro en el SQL
        /// </summary>
        /// <param name="idSol"></param>
        /// <param name="estatus"></param>
        /// <param name="tipoSolicitud"></param>
        /// <param name="prioridad"></param>
        /// <param name="autorizo"></param>
        private void doActualizar(String idSol, string estatus, string tipoSolicitud, string prioridad, int autorizo)
        {
            SqlConnection cnn2 = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            bool error = false;

            string articulo = "";
            string file = "";
            var observ = "";
            string clas1 = "0";
            string clas2 = "0";
            string solDepartamento = "";
            // The header's date is formatted with formatoFechaSQL, the same pattern doGuardar
            // uses.
            string fecha = dtpSolicitud.Value.ToString(formatoFechaSQL);
            string departamento = "";
            string reqPresupuesto = "";
            string compradores = "0";

            solDepartamento = objFunciones.getSelectQueryString("itdepartamentoPvI", "nombre", "[no.]='" + cbDepartamento.Text + "'", cnn2);
            reqPresupuesto = objFunciones.getSelectQueryString("itdepartamentoPvI", "idperfil", "[no.]='" + cbDepartamento.Text + "'", cnn2);
            departamento = objFunciones.getSelectQueryString("itdepartamentoPvI", "CC", "[no.]='" + cbDepartamento.Text + "'", cnn2);


            if (cbClas1Vis && cbClas1.SelectedIndex > -1)
            {
                clas1 = cbClas1.SelectedValue.ToString();
            }
            if (cbClas2Vis && cbClas2.SelectedIndex > -1)
            {
                clas2 = cbClas2.SelectedValue.ToString();
            }


            file = comillas(ArchDirectTemp);
            observ = comillas(rtxtObservacionesS.Text);

            if (cbCompradores.SelectedIndex > -1)
            {
                compradores = cbCompradores.SelectedValue.ToString();
            }

            // Every header column is overwritten from the current form state, filtered by the
            // idSol string. The extra fields follow the same index rules as in doGuardar.
            objFunciones.setUpdateQuery("SolM", "idDepartamento = '" + solDepartamento + "',ITAutorizRequPres='" + tipoSolicitud + "',FechaSolicitud='" + fecha + "',idUsuario='" + iduser + "',Prioridad='" + prioridad + "',ITEstatus='" + estatus + "',CentroCostos='" + departamento + "',observ1='" + observ + "',ITDOC='" + file + "',ReqPresupuesto=" + reqPresupuesto + ",idDocCom=" + idDocCom + ",idProyecto=" + idProy + ",ClasePresup1=" + clas1 + ",ClasePresup2=" + clas2 + ",campoi1='" + camposExtras[0] + "',campoi2='" + camposExtras[1] + "',campoi3='" + camposExtras[2] + "',campodatetime='" + DateTime.Parse(camposExtras[7]).ToString(formatoFechaSQL) + "',campoext1=" + camposExtras[3] + ",campoext2=" + camposExtras[4] + ",campoext3=" + camposExtras[5] + ",campoext4=" + camposExtras[6] + ",idCompr=" + compradores, "idSolicitud = " + idSol, cnn2);


            //CONSULTAMOS LOS CAMPOS QUE SE MANDARON A EDITAR, PARA ELIMINARLOS Y META RLOS NUEVAMENTE
            if (!idsMovEliminar.Equals(""))
            {
                // The trailing comma added by btnEliminar is cut off. For example, "15,22,"
                // becomes "15,22", which fills the IN list of the delete.
                idsMovEliminar = idsMovEliminar.Substring(0, idsMovEliminar.Length - 1);
                objFunciones.setDeleteQuery("Solicitudes", "idSolicitudDetalle in(" + idsMovEliminar + ")", cnn2);
            }


            //TRLLAMOS TODOS LOS ARTICULOS DEL DATAGRIDVIEW
            foreach (DataGridViewRow row in dgLista.Rows)
            {
                // An empty cell 8 marks a line added since loading. It is inserted under
                // solicitudConsultar, with an empty article id stored as "0". Saved lines are
                // updated by their idSolicitudDetalle.
                if (row.Cells[8].Value.ToString().Equals(""))
                {
                    string idArticulo = "";
                    string desNomPlan = "";
                    idArticulo = row.Cells[2].Value.ToString();
                    desNomPlan = comillas(row.Cells[7].Value.ToString());

                    if (idArticulo == "")
                    {
                        idArticulo = "0";
                    }

                    articulo = solicitudConsultar + ",'" + idArticulo + "','"
                        + comillas(row.Cells[3].Value.ToString()) + "','"
                        + comillas(row.Cells[1].Value.ToString()) + "',"
                        + float.Parse(row.Cells[4].Value.ToString()).ToString() + ",'"
                        + comillas(row.Cells[5].Value.ToString()) + "','"
                        + comillas(row.Cells[6].Value.ToString()) + "','"
                        + desNomPlan + "','"
                        + idArticulo + "','"
                        + idArticulo + "','"
                        + comillas(row.Cells[9].Value.ToString()) + "'";

                    error = objFunciones.setInsertQuery("Solicitudes", "idSolicitud,idArticulo,Descripcion,Item,cantidad,Unidad,CentroCostos,nota1,idMov,codFamilia,Estatus", "" + articulo, cnn2);
                }
                else //update al grid en la tabla de Solicitudes
                {
                    // The update leaves Estatus as stored, and writes the raw article id without a
                    // "0" substitute.
                    objFunciones.setUpdateQuery("Solicitudes", "idArticulo='" + row.Cells[2].Value.ToString() + "',Descripcion='" + comillas(row.Cells[3].Value.ToString()) + "',Item='" + comillas(row.Cells[1].Value.ToString()) + "',cantidad='" + float.Parse(row.Cells[4].Value.ToString()).ToString() + "',Unidad='" + comillas(row.Cells[5].Value.ToString()) + "',CentroCostos='" + comillas(row.Cells[6].Value.ToString()) + "',nota1='" + comillas(row.Cells[7].Value.ToString()) + "',idMov='" + row.Cells[2].Value.ToString() + "',codFamilia='" + row.Cells[2].Value.ToString() + "'", "idSolicitud in (" + idSol + ") and idSolicitudDetalle=" + row.Cells[8].Value.ToString(), cnn2);
                }
            }

            //llamamos nuevemente los datos para mostrarlos
            DataTable dt = objFunciones.getSelectQueryBusquedaGrid("Solicitudes", "Item,idArticulo,Descripcion,cantidad,Unidad,CentroCostos,nota1,idSolicitudDetalle,Estatus,codFamilia,idSolicitud", "idSolicitud in (" + idSol + ")", cnn2);
            // The grid is rebuilt from the database in the select's column order, so cell 8 now
            // holds idSolicitudDetalle for every line, including those just inserted. Numbering
            // restarts at 1.
            dgLista.Rows.Clear();
            int consecutivo = 0;
            foreach (DataRow row in dt.Rows)
            {
                consecutivo++;
                dgLista.Rows.Add(consecutivo, row[0].ToString(), row[1].ToString(), row[2].ToString(), row[3].ToString(),
                    row[4].ToString(), row[5].ToString(), row[6].ToString(), row[7].ToString(),
                    row[8].ToString(),row[9].ToString());
            }

            objFuncionesConexionSQL.doCerrarConexionSQL(cnn2);
        }

        #endregion

    }
}
