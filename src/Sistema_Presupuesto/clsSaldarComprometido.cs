/*
 * Releases the unpaid part of budget commitments for purchases that have only been partly paid.
 * doSaldarComprometido reads each SPS_Saldo row, asks the purchase-document data (a FoxPro source
 * reached over ODBC) how much was paid, and then lowers the month's committed column and the Gasto
 * column in CA_Cierres. After each adjustment it updates the row's SPxSurtir where needed and the
 * request status in SPS_Pedido. Fully paid movements are flagged in admMovimientos so later runs
 * leave them out of the payment ratio.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.Odbc;
using System.Data.SqlClient;

namespace Sistema_Presupuesto
{
    class clsSaldarComprometido
    {
        clsFuncionesConexionSQL objFuncionesConexionSQL;
        clsFunciones objFunciones;
        SqlConnection conexion;
        clsFuncionesAdminPaq objFuncionesAdminPAq;
        /// <summary>
        /// Wait window shown for the whole of doSaldarComprometido and closed at its end.
        /// </summary>
        frmEspera objEspera;

        private string rutaEmpresaSQL;

        public clsSaldarComprometido(string rutaEmpresa)
        {
            objFuncionesConexionSQL = new clsFuncionesConexionSQL();
            objFunciones = new clsFunciones();
            objFuncionesAdminPAq = new clsFuncionesAdminPaq();
            objEspera = new frmEspera(false, "");
            rutaEmpresaSQL = rutaEmpresa;
        }


        /// <summary>
        /// Processes every SPS_Saldo row in turn, using the SQL connection opened here for all
        /// updates, and closes it when done. Rows whose paid units equal their committed units are
        /// left unchanged.
        /// </summary>
        public void doSaldarComprometido()
        {
            objEspera.Show();
            conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(rutaEmpresaSQL);
            double porcentaje = 0;
            // Column order matters below: 0 idSaldo, 2 idMovimiento, 4 CUnidades, 5 CPrecioU, 6
            // Cuenta, 7 idSegmento, 8 idSolicitud.
            DataTable Sqldt = objFunciones.getSelectQueryBusquedaGrid("SPS_Saldo", "idSaldo, Numero, idMovimiento, Cierre, CUnidades, CPrecioU, Cuenta, idSegmento, idSolicitud", "", conexion);
            if (Sqldt != null && Sqldt.Rows.Count > 0)
            {
                clsFuncionesConexionAdminPAQ objFuncionesConexionAdminPaq = new clsFuncionesConexionAdminPAQ();
                objFuncionesConexionAdminPaq.doAbreEmpresaAdminPaq(rutaEmpresaSQL);
                foreach (DataRow dtRow in Sqldt.Rows)
                {
                    int idSaldo = Convert.ToInt32(dtRow[0].ToString());
                    int num = Convert.ToInt32(dtRow[2].ToString());
                    double cunidades = Convert.ToDouble(dtRow[4].ToString());
                    string cuenta = dtRow[6].ToString();
                    int idSegmento = Convert.ToInt32(dtRow[7].ToString());
                    double cprecioU = Convert.ToDouble(dtRow[5].ToString());
                    int idSolicitud = Convert.ToInt32(dtRow[8].ToString());
                    // The CierreContpaq date decides which month column and year in CA_Cierres are
                    // adjusted.
                    DateTime fecha = objFunciones.getSelectQueryDate("SPS_Saldo", "CierreContpaq", "idSaldo=" + idSaldo.ToString(), conexion);
                    double pagado = objFuncionesAdminPAq.getUnidades03(num);
                    porcentaje = goPorcentajePagado(num.ToString(), rutaEmpresaSQL);
                    porcentaje = Math.Round(porcentaje, 4);
                    if (pagado != cunidades)
                    {
                        double unidadesSaldar = cunidades - pagado; // Nos da las unidades por pagar al momento.
                        double precioUnitarioTotal = unidadesSaldar * cprecioU; // Nos da el compromiso pendiente al momento
                        // Worked example: CUnidades 10, paid 4, unit price 50 gives 6 units and
                        // 300 pending; with a ratio of 0.5 the paid part is 150, so 150 is
                        // released. With a ratio of 1 the two are equal and the else branch
                        // releases the full 300.
                        double compromisoPagado = precioUnitarioTotal * porcentaje;
                        if (precioUnitarioTotal != compromisoPagado) // si el compromiso total es igual al compromiso pagado entonces no se hace nada. Seguimos viendo la existencia del compromiso.
                        {
                            precioUnitarioTotal -= compromisoPagado; // le restamos a el comrpomiso por pagar. El compromiso pagado.
                            doAfectarComprometido(cuenta, idSegmento, fecha, precioUnitarioTotal, conexion);
                            doModificarEstatusSolicitud(idSolicitud, conexion);
                        }
                        else
                        {
                            doAfectarComprometido(cuenta, idSegmento, fecha, precioUnitarioTotal, conexion);
                            // Only in the fully paid case is SPxSurtir set to the paid units.
                            doModificarSaldoPorSurtir(idSaldo, pagado, conexion);
                            doModificarEstatusSolicitud(idSolicitud, conexion);
                        }
                    }
                }
            }
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            objEspera.Close();
            MessageBox.Show("Se terminó de saldar el compromiso.", "Información PelraLix", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Sets the request's SPS_Pedido status to 10 when its SFolio in SPS_Saldo is zero, and to
        /// 11 otherwise.
        /// </summary>
        private void doModificarEstatusSolicitud(int idSolicitud, SqlConnection conexion)
        {
            float sfolio = objFunciones.getSelectQueryFloat("SPS_Saldo", "SFolio", "idSolicitud=" + idSolicitud.ToString(), conexion);
            if (sfolio == 0)
            {
                objFunciones.setUpdateQuery("SPS_Pedido", "idEstatus=10", "idSolicitud=" + idSolicitud.ToString(), conexion);
            }
            else
            {
                objFunciones.setUpdateQuery("SPS_Pedido", "idEstatus=11", "idSolicitud=" + idSolicitud.ToString(), conexion);
            }
        }

        private void doModificarSaldoPorSurtir(int idSaldo, double cunidades, SqlConnection conexion)
        {
            objFunciones.setUpdateQuery("SPS_Saldo", "SPxSurtir = " + cunidades.ToString(), "idSaldo=" + idSaldo.ToString(), conexion);
        }

        /// <summary>
        /// Subtracts the amount from both the month's committed column and Gasto in the CA_Cierres
        /// row for the account, segment and year of the given date. The account text has its quotes
        /// doubled before it goes into the filter. The amount is passed through double-to-string
        /// and float.Parse, so it follows the current culture's number format.
        /// </summary>
        private void doAfectarComprometido(string cuenta, int idSegmento, DateTime fecha, double diferenciaComprometido, SqlConnection conexion)
        {
            int idCtaBalance = objFunciones.getSelectQueryId("CA_CuentasBalance", "IdCtaBalance", "Cuenta='" + (cuenta ?? "").Replace("'", "''") + "' and SPS_idSegmento=" + idSegmento, conexion);
            int mesActual = fecha.Month;
            int añoActual = fecha.Year;
            string mesLetra = getMesLetra(mesActual);
            float comprometidoPeriodo = objFunciones.getSelectQueryFloat("CA_Cierres", mesLetra, "IdCtaBalance=" + idCtaBalance + " and Año=" + añoActual + " and SPS_idSegmento = " + idSegmento, conexion);
            comprometidoPeriodo = comprometidoPeriodo - float.Parse(diferenciaComprometido.ToString());
            float dispositivoPeriodo = objFunciones.getSelectQueryFloat("CA_Cierres", "Gasto", "IdCtaBalance=" + idCtaBalance + " and Año=" + añoActual + " and SPS_idSegmento = " + idSegmento, conexion);
            dispositivoPeriodo = dispositivoPeriodo - float.Parse(diferenciaComprometido.ToString());
            string sql = mesLetra + "=" + comprometidoPeriodo.ToString() + ",Gasto=" + dispositivoPeriodo.ToString();
            objFunciones.setUpdateQuery("CA_Cierres", sql, "IdCtaBalance=" + idCtaBalance + " and Año=" + añoActual + " and SPS_idSegmento = " + idSegmento, conexion);
        }

        /// <summary>
        /// Maps a month number 1 to 12 to its CA_Cierres committed column name; any other number
        /// gives an empty string.
        /// </summary>
        private string getMesLetra(int mesActual)
        {
            string mesLetra = "";
            switch (mesActual)
            {
                case 1:
                    mesLetra = "Cps_Ene";
                    break;
                case 2:
                    mesLetra = "Cps_Feb";
                    break;
                case 3:
                    mesLetra = "Cps_Mar";
                    break;
                case 4:
                    mesLetra = "Cps_Abr";
                    break;
                case 5:
                    mesLetra = "Cps_May";
                    break;
                case 6:
                    mesLetra = "Cps_Jun";
                    break;
                case 7:
                    mesLetra = "Cps_Jul";
                    break;
                case 8:
                    mesLetra = "Cps_Ago";
                    break;
                case 9:
                    mesLetra = "Cps_Sep";
                    break;
                case 10:
                    mesLetra = "Cps_Oct";
                    break;
                case 11:
                    mesLetra = "Cps_Nov";
                    break;
                case 12:
                    mesLetra = "Cps_Dic";
                    break;
            }
            return mesLetra;
        }

        private bool doHaySaldoPagdo()
        {
            bool SaldoPagado = true;
           
            return SaldoPagado;
        }

        /// <summary>
        /// Adds up, for each non-cancelled movement with this id, the document's paid total divided
        /// by its total units. For example, a paid total of 200 against 200 units adds 1.0. A
        /// movement whose ratio is exactly 1 is flagged CCANCELADO=1, and that flag keeps it out of
        /// this query on later runs.
        /// </summary>
        private double goPorcentajePagado(string idMovimiento, string empresaSQL)
        {
            clsFuncionesConexionFoxPro objFuncionesConexionFoxPro = new clsFuncionesConexionFoxPro();
            clsFuncionesConexionAdminPAQ objFuncionesConexionAdminPAQ = new clsFuncionesConexionAdminPAQ();
            OdbcConnection conexion;
            DataTable Odt;
            double porcentaje = 0;
            double montoPagado;
            montoPagado = 0;
            string RutaEmpresaAM = objFuncionesConexionAdminPAQ.getRutaEmpresaAdminPAQ(empresaSQL);
            conexion = objFuncionesConexionFoxPro.doConexionFoxPro(RutaEmpresaAM);
            DataTable Fdt = objFuncionesConexionFoxPro.getSelectQueryTabla("admMovimientos", "CIDMOVIMIENTO, CIDDOCUM01", "CIDMOVIMIENTO=" + idMovimiento + " and CCANCELADO != '1'", RutaEmpresaAM);
            if (Fdt != null && Fdt.Rows.Count > 0)
            {
                foreach (DataRow dtRow in Fdt.Rows)
                {
                    Odt = objFuncionesConexionFoxPro.getSelectQueryTabla("admDocumentos", "CTOTALUNIDADES", "CIDDOCUMENTO=" + dtRow[1].ToString(), RutaEmpresaAM);
                    montoPagado = doTotalPagado(dtRow[1].ToString(), empresaSQL);
                    // A movement whose document row is not found adds nothing to the ratio.
                    if (Odt.Rows.Count > 0)
                    {
                        double TotalUnidades = Convert.ToDouble(Odt.Rows[0][0].ToString());
                        double PagadoMonto = montoPagado / TotalUnidades;
                        porcentaje = porcentaje + PagadoMonto;
                        if (PagadoMonto == 1)
                        {
                            doMarcarMovimientoCompra(dtRow[0].ToString(), empresaSQL);
                        }
                    }
                }
            }
            objFuncionesConexionFoxPro.doCerrarConexionFoxPro(conexion);
            return porcentaje;
        }

        /// <summary>
        /// Returns the document id (CIDDOCUM01) stored on the given movement.
        /// </summary>
        private string doIdDocumento(string idMovimiento, string empresaSQL)
        {
            clsFuncionesConexionFoxPro objFuncionesConexionFoxPro = new clsFuncionesConexionFoxPro();
            clsFuncionesConexionAdminPAQ objFuncionesConexionAdminPAQ = new clsFuncionesConexionAdminPAQ();
            OdbcConnection conexion;
            string RutaEmpresaAM = objFuncionesConexionAdminPAQ.getRutaEmpresaAdminPAQ(empresaSQL);
            conexion = objFuncionesConexionFoxPro.doConexionFoxPro(RutaEmpresaAM);
            int CIDDOCUM01 = objFuncionesConexionFoxPro.getSelectQueryInteger("admMovimientos", "CIDDOCUM01", "CIDMOVIMIENTO=" + idMovimiento, RutaEmpresaAM);
            objFuncionesConexionFoxPro.doCerrarConexionFoxPro(conexion);
            return CIDDOCUM01.ToString();
        }

        /// <summary>
        /// Sums CTOTAL over all movements of the document. Without a connection it returns 0; a
        /// read error is shown in a message box, and the sum gathered so far is returned.
        /// </summary>
        private double doTotalPagado(string Ciddocum01, string empresaSQL)
        {
            double mtoPagado = 0;
            clsFuncionesConexionFoxPro objFuncionesConexionFoxPro = new clsFuncionesConexionFoxPro();
            clsFuncionesConexionAdminPAQ objFuncionesConexionAdminPAQ = new clsFuncionesConexionAdminPAQ();
            OdbcConnection conexion;
            string RutaEmpresaAM = objFuncionesConexionAdminPAQ.getRutaEmpresaAdminPAQ(empresaSQL);
            conexion = objFuncionesConexionFoxPro.doConexionFoxPro(RutaEmpresaAM);
            if (conexion == null) return 0;
            OdbcCommand sqlcomm = new OdbcCommand("select CTOTAL from admMovimientos where CIDDOCUM01 = " + Ciddocum01, conexion);
            OdbcDataReader odbcr = sqlcomm.ExecuteReader();
            try
            {
                while (odbcr.Read())
                {
                    mtoPagado = mtoPagado + odbcr.GetDouble(0);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            odbcr.Close();
            objFuncionesConexionFoxPro.doCerrarConexionFoxPro(conexion);
            return mtoPagado;
        }

        /// <summary>
        /// Sets CCANCELADO=1 on the movement; with no connection nothing is changed.
        /// </summary>
        private void doMarcarMovimientoCompra(string idMovimiento, string empresaSQL)
        {
            clsFuncionesConexionFoxPro objFuncionesConexionFoxPro = new clsFuncionesConexionFoxPro();
            clsFuncionesConexionAdminPAQ objFuncionesConexionAdminPAQ = new clsFuncionesConexionAdminPAQ();
            OdbcConnection conexion;
            string RutaEmpresaAM = objFuncionesConexionAdminPAQ.getRutaEmpresaAdminPAQ(empresaSQL);
            conexion = objFuncionesConexionFoxPro.doConexionFoxPro(RutaEmpresaAM);
            if (conexion == null) return;
            OdbcCommand sqlcomm = new OdbcCommand("update admMovimientos set CCANCELADO=1 where CIDMOVIMIENTO =" + idMovimiento, conexion);
            sqlcomm.ExecuteNonQuery();
            objFuncionesConexionFoxPro.doCerrarConexionFoxPro(conexion);
        }
    }
}
