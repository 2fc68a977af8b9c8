using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Sistema_Presupuesto
{
    public partial class frmOrdenCompra : Form
    {
        private void reactivarCotizacion(int idOrdenCompra)
        {
            /// <summary>
            /// Método para reactivar la cotizacion por adquirir y sus productos
            /// </summary>
            /// <param name="idOrdenCompra">ID de la cotización</param>
            if (MessageBox.Show("¿Confirma que desea reactivar esta cotización?", "Pregunta", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                rechDoc = true;
                modDoc = true;
                SqlConnection conBPC = objConexionSQL.doConexionSQLContabilidad(empresa);
                frmRechazarDoc frmRZD = new frmRechazarDoc(empresa,formatoFecha,idUsuario,3,idOrdenCompra,3,false);
                frmRZD.ShowDialog();

                if(idProyA > 0 && actManejoPresProy == 1)
                {
                    proyTieneMov = objFunciones.getSelectQueryInt("niv6", "VIEW_PROY_CONTABLE", "activo = 1 AND manejoPresupuestoProy = 1 AND idProyecto = '" + idProyA.ToString() + "'", conBPC);
                    if(proyTieneMov > 0)
                    {
                        tipoProy = objFunciones.getSelectQueryInt("tipoVar", "PLANEADOR_PROYECTOS", "idProyA =" + idProyA.ToString(), conBPC);
                        if(tipoProy == 1)
                        {
                            dtTempMovPres = objFunciones.getSelectQueryBusquedaGrid("movpres", "TEMP_MOVIMIENTO_PRESUPUESTAL", "referenciaDoc LIKE '%" + idOrdenCompra.ToString() + "|'", conBPC);
                            if (dtTempMovPres != null && dtTempMovPres.Rows.Count > 0)
                            {
                                foreach (DataRow r in dtTempMovPres.Rows)
                                {
                                    objFunciones.setUpdateQuery("niv6", "niv6 = '" + r[2].ToString() + "', niv6desc = '" + r[3].ToString(), "idProyecto =" + idProyA.ToString() + " AND niv4 = " + r[0].ToString() + " AND niv5 = " + r[1].ToString(), conBPC);
                                }
                            }
                        }else if(tipoProy == 2)
                        {
                            string conceptoTemp = objFunciones.getSelectQueryString("orden_compra_principal", "citaDoc", "idOrdenCompra =" + idOrdenCompra.ToString(), conBPC);
                            conceptoTemp = objFunciones.getSelectQueryString("documento_correo_principal", "docCorreoEst", "idDocCorreo =" + conceptoTemp, conBPC);
                            idClasSelec = objFunciones.getSelectQueryInt("idClasificacion", "CATALOGO_CLASIFICACION_PROYECTOS", "activoClas = 1 AND orgProy =" + conceptoTemp, conBPC);
                            dtTempMovPres = objFunciones.getSelectQueryBusquedaGrid("movpres", "TEMP_MOVIMIENTO_PRESUPUESTAL", "referenciaDoc LIKE '%" + idOrdenCompra.ToString() + "|'", conBPC);
                            if (dtTempMovPres != null && dtTempMovPres.Rows.Count > 0)
                            {
                                foreach (DataRow r in dtTempMovPres.Rows)
                                {
                                    objFunciones.setUpdateQuery("niv6", "niv6 = '" + r[0].ToString() + "'", "idProyecto =" + idProyA.ToString() + " AND niv4 = " + idClasSelec.ToString(), conBPC);
                                }
                            }
                        }
                    }
                }
                    
                
                objFunciones.setDeleteQuery("OrdenesCompra", "idOrdenCompra =" + idOrdenCompra.ToString(), conBPC);
                objFunciones.setDeleteQuery("OrdenCompra_Ctrl", "idOrdenCompra =" + idOrdenCompra.ToString(), conBPC);
                objConexionSQL.doCerrarConexionSQL(conBPC);
                TSBCotizacion.Enabled = false;
                TSBCotizacion.Visible = false;
                
                this.Close();
            }
            else
            {
                opcionCot = 0;
            }
        }

        private void eliminarSol(int idOrdenCompra)
        {
            /// <summary>
            /// Método para eliminar la cotización. Esto implica eliminar también los documentos de correo asociados a la misma.
            /// </summary>
            /// <param name="idOrdenCompra">ID de la cotización</param>
            if (MessageBox.Show("¿Confirma que desea eliminar esta cotización?", "Pregunta", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                SqlConnection conBPC = objConexionSQL.doConexionSQLContabilidad(empresa);
                string docCorreo = "";
                string docPy = "";

                rechDoc = true;
                modDoc = true;

                docCorreo = objFunciones.getSelectQueryString("orden_compra_principal", "citaDoc", "idOrdenCompra =" + idOrdenCompra.ToString(), conBPC);
                docCorreo = objFunciones.getSelectQueryString("documento_correo_principal", "docCorreoEst", "idDocCorreo =" + docCorreo, conBPC);
                docPy = objFunciones.getSelectQueryString("orden_compra_principal", "pCo", "idOrdenCompra =" + idOrdenCompra.ToString(), conBPC);

                if (!docCorreo.Equals(""))
                {
                    objFunciones.setDeleteQuery("documento_correo_principal", "idDocCorreo =" + docCorreo, conBPC);
                    objFunciones.setDeleteQuery("documento_contrato_correo", "idDocCorreo =" + docCorreo, conBPC);
                    objFunciones.setDeleteQuery("correos", "idCorreo =" + docCorreo, conBPC);
                    objFunciones.setDeleteQuery("documento_correo_expediente", "idCorreo =" + docCorreo, conBPC);
                    objFunciones.setDeleteQuery("orden_compra_principal", "idOrdenCompra =" + idOrdenCompra.ToString(), conBPC);
                    objFunciones.setDeleteQuery("orden_compra_productos", "idOrdenCompra =" + idOrdenCompra.ToString(), conBPC);
                    objFunciones.setDeleteQuery("orden_compra_estatus", "idOrdenCompra =" + idOrdenCompra.ToString(), conBPC);
                    
                    objFunciones.setDeleteQuery("docPY_p", "pCo = 'COT' AND doc = '" + docCorreo + "' AND docCo = '" + docPy + "'", conBPC);
                    objFunciones.setDeleteQuery("PY_p", "doc = '" + docCorreo + "' AND docCo = '" + docPy + "'", conBPC);
                }
                
                objConexionSQL.doCerrarConexionSQL(conBPC);
                MessageBox.Show("La solicitud con folio CO" + docCorreo + " ha sido eliminada.");
                this.Close();
            }
        }

        private DataTable llenarDataTable(DataGridView dgv)
        {
            /// <summary>
            /// Método para llenar la información de una data table
            /// </summary>
            /// <param name="dgv">DataGridView con los productos de la cotización</param>
            DataTable dtTemp = new DataTable();
            

            dtTemp.Columns.Add("desc");
            dtTemp.Columns.Add("cantidad");
            dtTemp.Columns.Add("unidad");
            dtTemp.Columns.Add("precioUnitario");
            dtTemp.Columns.Add("precio");
            

            if (dgv.Rows.Count > 0)
            {
                foreach (DataGridViewRow r in dgv.Rows)
                {
                    dtTemp.Rows.Add(new object[] { r.Cells[2].Value.ToString(), r.Cells[4].Value.ToString(),
                                                   r.Cells[5].Value.ToString(), r.Cells[6].Value.ToString(), r.Cells[16].Value.ToString() });
                }
            }
            return dtTemp;
        }

        private string correcionEstatusCorreo(string estatus)
        {
            /// <summary>
            /// Método para corregir el estatus del correo, con esto indicamos que si el estatus es OK nos cambie a Aprobado
            /// o en caso contrario de RECHAZADO a Rechazado
            /// </summary>
            /// <param name="estatus"> Estatus actual del correo</param>
            switch (estatus)
            {
                case "OK":
                    estatus = "APROBADO";
                    break;
                case "PENDIENTE":
                    estatus = "APROBADO";
                    break;
                case "RECHAZADO":
                    estatus = "RECHAZADO";
                    break;
                case "NO CALIFICA":
                    estatus = "NO CALIFICA";
                    break;

            }

            return estatus;
        }

        //Visibilidad de los paneles de totales según las columnas visibles del Data Grid
        private void mostrarLblTotales(DataGridView dgv)
        {
            plIVA.Visible = (dgv.Columns[7].Visible || dgv.Columns[8].Visible) ? true : false;
            plImpuesto2.Visible = (dgv.Columns[9].Visible || dgv.Columns[10].Visible) ? true : false;
            plImpuesto3.Visible = (dgv.Columns[11].Visible || dgv.Columns[12].Visible) ? true : false;
            plRetencionISR.Visible = (dgv.Columns[13].Visible || dgv.Columns[14].Visible) ? true : false;
            plRetencionIVA.Visible = (dgv.Columns[15].Visible || dgv.Columns[16].Visible) ? true : false;

            plDescuento1.Visible = (dgv.Columns[17].Visible || dgv.Columns[18].Visible) ? true : false;
            plDescuento2.Visible = (dgv.Columns[19].Visible || dgv.Columns[20].Visible) ? true : false;
            plDescuento3.Visible = (dgv.Columns[21].Visible || dgv.Columns[22].Visible) ? true : false;
            plDescuento4.Visible = (dgv.Columns[23].Visible || dgv.Columns[24].Visible) ? true : false;
            plDescuento5.Visible = (dgv.Columns[25].Visible || dgv.Columns[26].Visible) ? true : false;
        }

        private void configPorConcepto(DataGridView dgv, int columnaInicio, string codigoConcepto)
        {
            /// <summary>
            /// Método que realiza una consulta a partir de la columna inicio y un código de concepto, la información condiciona el uso de conceptos en cotizaciones.
            /// </summary>
            /// <param name="dgv"> DataGridView en el que se aplica la configuración</param>
            /// <param name="columnaInicio"> Número de la columna apartir de la cual esta información insertará la configuración en el grid</param>
            /// <param name="codigoConcepto"> Variable con la que se identifica el tipo de dato que viene en el grid</param>
            string query = "";
            string querySQL = "";
            SqlConnection conBDE = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            DataTable dtTemp = new DataTable();
            query = "configuracionString";
            dtTemp = objFunciones.getSelectQueryBusquedaGrid("CONFIG_CONCEPTOS", query, "idConcepto =" + codigoConcepto + " AND activo = 1", conBDE);
            if (dtTemp != null && dtTemp.Rows.Count > 0)
            {
                int tempColumn = columnaInicio;
                for (int i = 0; i < dtTemp.Columns.Count; i++)
                {
                    if (dtTemp.Rows[0][i].ToString().Equals("-"))
                    {
                        //Aquí se indica que la configuración no existe por lo que se apagan las columnas asociadas. No se incrementa la i, porque 
                        //ya es el segundo dato de la columna en el que están tanto el % calculado como la clave de identificación de si se aplica o no.
                        dgv.Columns[tempColumn].Visible = false;
                        tempColumn++;
                        dgv.Columns[tempColumn].Visible = false;
                    }
                    else
                    {
                        //los valore se están guardando: 0|1, 01 o 10, por lo que se tiene que definir la posición del array.
                        string[] vecTemp = dtTemp.Rows[0][i].ToString().Split('|');
                        for (int j = 0; j < vecTemp.Length; j++)
                        {
                            if (!vecTemp[j].Equals("-"))
                            {
                                if (vecTemp[j].Equals("NO APLICA"))
                                {
                                    dgv.Columns[tempColumn].Visible = false;
                                }
                                else if (vecTemp[j].Equals("OCULTO"))
                                {
                                    dgv.Columns[tempColumn].Visible = false;
                                }
                                else if (vecTemp[j].Equals("EDITAR"))
                                {
                                    dgv.Columns[tempColumn].Visible = true;
                                }
                                else if (vecTemp[j].Equals("VISIBLE ROJO"))
                                {
                                    dgv.Columns[tempColumn].Visible = true;
                                }
                            }
                            if (j < 1)
                            {
                                tempColumn++;
                            }
                        }
                    }
                    tempColumn++;
                }

                querySQL = objFunciones.getSelectQueryString("CATALOGO_CLASIFICACION_PROYECTOS", "clasConfigDef", "", conBDE);
                if (querySQL != null && !querySQL.Equals(""))
                {
                    tempColumn = columnaInicio;
                    for (int i = 0; i < querySQL.Length; i++)
                    {
                        if (!querySQL[i].Equals('|'))
                        {
                            if (dgv.Columns[tempColumn].Visible == true)
                            {
                                if (querySQL[i].Equals('1'))
                                {
                                    dgv.Columns[tempColumn].Visible = true;
                                }
                                else
                                {
                                    dgv.Columns[tempColumn].Visible = false;
                                }
                            }
                            tempColumn++;
                            if (dgv.Columns[tempColumn].Visible == true)
                            {
                                if (querySQL[i].Equals('1'))
                                {
                                    dgv.Columns[tempColumn].Visible = true;
                                }
                                else
                                {
                                    dgv.Columns[tempColumn].Visible = false;
                                }
                            }
                            tempColumn++;
                        }
                    }
                }
            }
            mostrarLblTotales(dgv);
            objFuncionesConexionSQL.doCerrarConexionSQL(conBDE);
        }

        private void cargarProductoPredProy(SqlConnection conBPC)
        {
            /// <summary>
            /// Método para cargar los movimientos presupuestales disponibles del proyecto.
            /// </summary>
            /// <param name="conBPC">Conexión a la BD SQL Server</param>
            string filtroMovPres = "";
            

            conBPC = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            //0|CARGO 1|ABONO 2|DISPONIBLE 3|
            if (tipoProy == 1)
            {
                filtroMovPres = " AND niv4 = 0";
            }
            //consulta si esta agregado la condición a que si la recepción es igual a 1 o no por que si quiero validar es la disponibilidad 
            //2 = solicitado (entonces resto los egresos) 1 = recibido (resto los ingresos)
            dtTempMovPres = objFunciones.getSelectQueryBusquedaGrid("VIEW_PROY_CONTABLE", "niv1, niv2, niv3, IIF(movpres = 0, 2, IIF(movpres = 1, 0, IIF(movpres = 2, 1, '')))AS movpres, CAST(SUM(dispo) AS VARCHAR(50)) AS dispo",
                        " niv6 = '" + idProyA.ToString() + "' AND activo = 1" + filtroMovPres + " GROUP BY niv1, niv2, niv3, movpres, niv2Desc", conBPC);
            if(dtTempMovPres == null || (dtTempMovPres != null && dtTempMovPres.Rows.Count == 0))
            {
                MessageBox.Show("Este proyecto no tiene movimientos presupuestales, favor de verificar.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
