/*
 * Records a budget increase or reduction against an account picked in another dialog. The account
 * search opens frmCuentas, copies the chosen account's text and segment id into this form, then
 * Buscar2 works out the account's available balance from several queries and writes the account id
 * and balance into the form. Pressing Enter in the amount box previews the balance after the
 * movement, and Aceptar checks the input, then insertRegistro writes one row and clears the form.
 * The hidden boxes txtID and txtIdSeg1 carry the account and segment ids from the search to the
 * insert.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;
using System.Globalization;

namespace Sistema_Presupuesto
{
    public partial class frmAumentos : Form
    {
        /// <summary>
        /// Shared connection used only by Buscar2. insertRegistro and EsSegmento open their own
        /// local connections.
        /// </summary>
        private clsFuncionesConexionSQL objFuncionesConexionSQL;
        private clsFunciones objFunciones;
        private SqlConnection conexion;
        private string empresa;
        /// <summary>
        /// Replaced in insertRegistro by the format read from the database before today's date is
        /// formatted.
        /// </summary>
        private string formatoFecha;
        /// <summary>
        /// Only "nuevo Aumento" and "nuevo Rebaja" change behaviour. Any other value leaves the
        /// labels unchanged, and Aceptar then inserts nothing.
        /// </summary>
        private string tipofrm;
        private string periodoPresupuesto;
        private int IdUsuario;

        public frmAumentos(string recibeEmpresa, string recibeRuta, int id, string tipo, string periodoPresupuesto)
        {
            InitializeComponent();
            objFuncionesConexionSQL = new clsFuncionesConexionSQL();
            objFunciones = new clsFunciones();
            formatoFecha = "mm/dd/yyyy";
            empresa = recibeEmpresa;
            IdUsuario = id;
            tipofrm = tipo;
            this.periodoPresupuesto = periodoPresupuesto;
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// tipo is "3" for an increase and "4" for a reduction, as chosen in aceptarTSMI_Click. The
        /// amount is checked before any connection is opened, so a bad amount returns without
        /// touching the database.
        /// </summary>
        private  void insertRegistro(string tipo)
        {
            int trasladoId;
            int IdPresupuesto;
            int IdMonedaCuenta;
            string codigosPre;
            string sql;
            string fecha;
            decimal montoValido;

            if (!decimal.TryParse(txtMonto.Text.Replace(",", ""), NumberStyles.Number, CultureInfo.InvariantCulture, out montoValido))
            {
                MessageBox.Show("Monto no válido", "!Información!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            SqlConnection conexion;
            conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

            formatoFecha = objFunciones.doObtenerFormatoFecha(conexion);
            // Day-first and year-first formats are turned into month-first, which matches the SQL
            // convert style 101 applied to the date string below.
            if (formatoFecha == "dd/MM/yyyy") formatoFecha = "MM/dd/yyyy";
            if (formatoFecha == "yyyy/MM/dd") formatoFecha = "MM/dd/yyyy";

            codigosPre = objFunciones.getSelectQueryString("CodigosPresupuestoUsuario", "CodigosPresupuesto", "IdTipTraslado=1 and cus_id=" + IdUsuario.ToString(), conexion);
            // The new request number is the current maximum plus one. For example, a maximum of 41
            // gives 42.
            trasladoId = objFunciones.doObtenerMaximo("numero", "IdPresTrasladoSolicitud", conexion) + 1;
                        
            IdPresupuesto = objFunciones.getSelectQueryId("numero", "IdPresupuesto", "", conexion);
            IdMonedaCuenta = objFunciones.getSelectQueryId("numero", "IdMonedaCuenta", "", conexion);

            fecha= objFunciones.getSelectQueryString("smalldatetime", "convert(smalldatetime, convert(varchar(20),cast('" + DateTime.Today.ToString(formatoFecha, CultureInfo.InvariantCulture) + "' as datetime), 101))", "", conexion);
            // The values follow the column order of the insert below. The amount, with thousands
            // commas removed (for example, "1,250.50" becomes 1250.50), fills both monto and
            // montolocal. txtID and txtIdSeg1 go in unquoted, so they must already hold the
            // numeric ids written by the account search.
            sql = trasladoId.ToString() + "," + txtID.Text + "," + IdPresupuesto.ToString() + "," + IdMonedaCuenta.ToString() + "," + txtMonto.Text.Replace(",", "") + "," + txtMonto.Text.Replace(",", "") + ",'" + codigosPre + "','" + tipo + "','" + fecha + "'," + txtIdSeg1.Text;


            objFunciones.setInsertQuery("numero", "IdPresTrasladoSolicitud, idpresupuestocuentas, IdPresupuesto, IdMonedaCuenta, monto, montolocal, CodigosPresupuesto, IdTipTraslado, fecha, idpresupuestosegmento", sql , conexion);

            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);

            // An increase lowers the shown balance and a reduction raises it. For example,
            // 5,000.00 available and 1200 entered gives 3,800.00 for an increase. The value stays
            // visible only until the message is closed, because limpiar clears it.
            if(tipofrm == "nuevo Aumento")
            {
                txtDisponibleNuevo.Text = (Convert.ToDouble(txtDisponible.Text, CultureInfo.InvariantCulture) - Convert.ToDouble(txtMonto.Text)).ToString("#,##0.00", CultureInfo.InvariantCulture);
            }
            if (tipofrm == "nuevo Rebaja")
            {
                txtDisponibleNuevo.Text = (Convert.ToDouble(txtDisponible.Text, CultureInfo.InvariantCulture) + Convert.ToDouble(txtMonto.Text)).ToString("#,##0.00", CultureInfo.InvariantCulture);
            }

            MessageBox.Show("Datos Guardados Satisfactoriamente...!", "!Información!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            // limpiar leaves txtIdSeg1 as it is. It keeps its value until another account is
            // chosen.
            limpiar();
        }

       
        /// <summary>
        /// Enter (character 13) runs the same path as the Aceptar menu item.
        /// </summary>
        private void txtAumentar_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13) {
                this.aceptarTSMI_Click(sender, e);
            }   
        }

        /// <summary>
        /// Computes available = requested − pending − executed + closing − increased + reduced −
        /// transferred. For example, 10000 − 2000 − 3000 + 500 − 1000 + 200 − 0 = 4700. Every query
        /// filters on txtIdSeg1, so the segment id must be set before this is called.
        /// </summary>
        public void Buscar2(int Cuenta)
        {
            int presupuesto;
            int IdMoneda;

            float fldSolicitado;
            float fldAumentado;
            float fldReducido;
            float fldDisponible;
            float fldEjecutado;
            float fldTrasladado;
            float fldDisponibleTemp;
            float fldCierre;

            //traer id del presupuesto 
            conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            presupuesto = objFunciones.getSelectQueryId("numero", "IdPresupuesto", "", conexion);
            IdMoneda = objFunciones.getSelectQueryId("numero", "IdMonedaCuenta", "", conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);

            //Solicitado
            conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            // The requested amount uses template type 1 and skips estid 4 and 6. The closing,
            // increase, reduction and transfer amounts use template type 2, with estid 9 or
            // IdTipTraslado 3, 4 and 1 respectively.
            fldSolicitado = objFunciones.getSelectQueryFloat2("numero", "montolocal", "tipidpresupuestoplantilla=1 and idpresupuestocuentas=" + Cuenta.ToString() + " and idpresupuestosegmento=" + txtIdSeg1.Text + " and estid not in (4,6) and idpresupuesto=" + presupuesto.ToString() + " and idmonedacuenta=" + IdMoneda.ToString(), conexion);
            fldCierre = objFunciones.getSelectQueryFloat2("numero", "montolocal", "tipidpresupuestoplantilla=2 and idpresupuestocuentas=" + Cuenta.ToString() + " and idpresupuestosegmento=" + txtIdSeg1.Text + " and estid=9 and idpresupuesto=" + presupuesto.ToString() + " and idmonedacuenta=" + IdMoneda.ToString(), conexion);
            fldAumentado = objFunciones.getSelectQueryFloat2("numero", "montolocal", "tipidpresupuestoplantilla=2 and idpresupuestocuentas=" + Cuenta.ToString() + " and idpresupuestosegmento=" + txtIdSeg1.Text + " and IdTipTraslado=3 and idpresupuesto=" + presupuesto.ToString() + " and idmonedacuenta=" + IdMoneda.ToString(), conexion);           
            fldReducido = objFunciones.getSelectQueryFloat2("numero", "montolocal", "tipidpresupuestoplantilla=2 and idpresupuestocuentas=" + Cuenta.ToString() + " and idpresupuestosegmento=" + txtIdSeg1.Text + " and IdTipTraslado=4 and idpresupuesto=" + presupuesto.ToString() + " and idmonedacuenta=" + IdMoneda.ToString(), conexion);
            fldTrasladado = objFunciones.getSelectQueryFloat2("numero", "montolocal", "tipidpresupuestoplantilla=2 and idpresupuestocuentas=" + Cuenta.ToString() + " and idpresupuestosegmento=" + txtIdSeg1.Text + " and IdTipTraslado=1 and idpresupuesto=" + presupuesto.ToString() + " and idmonedacuenta=" + IdMoneda.ToString(), conexion);

            //Disponible Temp                        
            string tipoPresTemp;
            string montolocalTemp;
            string where;

            // Takes montolocal when moneID is 1 and monto otherwise. The filter leaves out
            // IdTipTraslado 3 and 4, which fldAumentado and fldReducido already cover.
            montolocalTemp = "case moneID when 1 then montolocal else monto * 1 end";
            where = "tipidpresupuestoplantilla=2 and estid not in (4,6) and IdTipTraslado not in (3,4) and idmonedacuenta=" + IdMoneda.ToString() + " and idpresupuestocuentas=" + Cuenta.ToString();
            // The segment condition is added only when EsSegmento returns true. Each EsSegmento
            // call opens and closes its own connection, and Buscar2 calls it twice.
            if (!EsSegmento())
            {
                montolocalTemp = "case moneID when 1 then montolocal else monto * 1 end";
                tipoPresTemp = "numero";
            }
            else
            {
                where = where + " and idpresupuestosegmento=" + txtIdSeg1.Text;
                tipoPresTemp = "numero";
            }

            // Runs on the connection opened for the requested amount, which is still open here.
            fldDisponibleTemp = objFunciones.getSelectQueryFloat2(tipoPresTemp, montolocalTemp, where, conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);


            //Ejecutado     
            conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            string tipoPres;
            string montolocal;
            string where2;

            tipoPres = "numero";
            montolocal = "case documonedaID when 1 then montolocal else documonto  end";
            // Executed amounts count only rows with IdEstadoEjecucion below 3. They use the
            // document amount when the document currency is not 1.
            where2 = "IdEstadoEjecucion<3 and IdMonedaCuenta=" + IdMoneda.ToString() + " and idpresupuestocuentas=" + Cuenta.ToString();
            if (EsSegmento()) 
            {
                where2 = where2 + " and idpresupuestosegmento=" + txtIdSeg1.Text;
            }

            fldEjecutado = objFunciones.getSelectQueryFloat2(tipoPres, montolocal, where2, conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);

            //Calculos y asignacion de variables
            fldDisponible = fldSolicitado - fldDisponibleTemp - fldEjecutado + fldCierre - fldAumentado + fldReducido - fldTrasladado;


            txtID.Text = Cuenta.ToString();
            // Written with invariant culture and thousands separators. aceptarTSMI_Click and
            // txtMonto_KeyPress read it back with invariant culture.
            txtDisponible.Text = fldDisponible.ToString("#,##0.00", CultureInfo.InvariantCulture);
        }

        private void btnBuscarEmisor_Click(object sender, EventArgs e)
        {
            // Shown modally, so the selection is read only after the dialog closes.
            frmCuentas frm = new frmCuentas(empresa, "96595", "401000", IdUsuario, periodoPresupuesto);
            frm.ShowDialog();

            this.txtCuenta.Text = frm.cuenta2();

            // Must come before Buscar2, whose queries read txtIdSeg1.
            this.txtIdSeg1.Text = frm.getIdSegmento().ToString();
            Buscar2(frm.idCuentas());
            this.txtMonto.Select();
        }

        /// <summary>
        /// Adds the movement type to the title and labels, so each mode tells the user what kind of
        /// account to pick.
        /// </summary>
        private void frmAumentos_Load(object sender, EventArgs e)
        {
            if (tipofrm == "nuevo Aumento")
            {
                this.Text = this.Text + " Aumento";
                label2.Text = "Monto Aumentar";
                label3.Text = "Disponible Posterior";
                label7.Text = label7.Text + " de Otros Ingresos";
            }
            if (tipofrm == "nuevo Rebaja")
            {
                this.Text = this.Text + " Rebaja";
                label2.Text = "Monto a Rebajar";
                label3.Text = "Disponible Posterior";
                label7.Text = label7.Text + " de Gastos";
            }
        }

        /// <summary>
        /// An Identificador value of 1 means amounts are not split by segment. Any other value
        /// turns on the segment filters.
        /// </summary>
        public bool EsSegmento()
        {
            SqlConnection conexion;
            conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

            bool tiene;
            int valor;

            valor = objFunciones.getSelectQueryId("smalldatetime", "Identificador", "", conexion);
            
            if (valor == 1)
                tiene = false;
            else
                tiene = true;

            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);

            return tiene;
        }
        /// <summary>
        /// The account must be chosen first. For an increase, the available balance must be above
        /// zero, so 0.00 or a negative value blocks the insert. A reduction is inserted without
        /// that check.
        /// </summary>
        private void aceptarTSMI_Click(object sender, EventArgs e)
        {
            string tipo="" ;

            if (txtCuenta.Text != string.Empty)
            {
                if (tipofrm == "nuevo Aumento")
                {
                    tipo = "3";
                }
                if (tipofrm == "nuevo Rebaja")
                {
                    tipo = "4";
                }

                if (tipo == "3")
                {
                    if (Convert.ToDouble(txtDisponible.Text, CultureInfo.InvariantCulture) > 0)
                        insertRegistro(tipo);
                    else
                        MessageBox.Show("Cuenta presenta Disponible Negativo", "!Información!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                if (tipo == "4")
                    insertRegistro(tipo);
            }

            else
                MessageBox.Show("Debe seleccionar una cuenta a la que realizar el movimiento", "!Información!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            
        }

        private void cancelarTSMI_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Clears the account, balance and amount boxes so another movement can be entered. The
        /// hidden segment id is kept.
        /// </summary>
        public void limpiar()
        {
            txtID.Text = "";
            txtCuenta.Text = "";
            txtDisponible.Text = "";
            txtMonto.Text = "";
            txtDisponibleNuevo.Text = "";
            txtCuenta.Focus();
        }

        /// <summary>
        /// Enter only previews the new balance and saves nothing. Nothing happens while the balance
        /// or the amount is empty.
        /// </summary>
        private void txtMonto_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                if (txtDisponible.Text != "" && txtMonto.Text != "") {
                    
                    if (tipofrm == "nuevo Aumento")
                    {
                        txtDisponibleNuevo.Text = (Convert.ToDouble(txtDisponible.Text, CultureInfo.InvariantCulture) - Convert.ToDouble(txtMonto.Text)).ToString("#,##0.00", CultureInfo.InvariantCulture);
                    }
                    if (tipofrm == "nuevo Rebaja")
                    {
                        txtDisponibleNuevo.Text = (Convert.ToDouble(txtDisponible.Text, CultureInfo.InvariantCulture) + Convert.ToDouble(txtMonto.Text)).ToString("#,##0.00", CultureInfo.InvariantCulture);
                    }
                }
            }
        }
    }
}
