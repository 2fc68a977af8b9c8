/*
 * Moves an amount between two accounts. Each search button opens a modal frmCuentas dialog, copies
 * the chosen account and segment into the form, and calls Buscar2. Buscar2 combines several query
 * results into an available balance for that account and shows it on the source or receiving side.
 * The form keeps per-side state in hidden boxes: txtID1 and txtIdSeg1 for the source, txtID2 and
 * txtIdSeg2 for the receiver. The shared field seg holds the segment of whichever account was
 * picked last, and Buscar2 reads it. Accepting checks the amount against the source's balance and
 * then inserts one row for each account with consecutive ids.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using System.Data;

namespace Sistema_Presupuesto
{
    public partial class frmTraspaso : Form
    {
        //Variables	
        int seg;
        clsFuncionesConexionSQL objFuncionesConexionSQL = new clsFuncionesConexionSQL();
        clsFunciones objFunciones = new clsFunciones();
        /// <summary>
        /// Shared by Buscar2, which opens it, closes it and reopens it several times. EsSegmento
        /// and aceptarTSMI_Click use their own local connections instead.
        /// </summary>
        SqlConnection conexion;
        private string empresa;
        /// <summary>
        /// This starting value is replaced in aceptarTSMI_Click before it is used.
        /// </summary>
        string formatoFecha = StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "I-s_H-d");
        private string periodoPresupuesto;
        int IdUsuario;


        //Constructor del form
        public frmTraspaso(string recibeEmpresa, string recibeRuta,int id, string periodoPresupuesto)
        {
            InitializeComponent();

            // These three values are stored for later use: every connection opened here is for
            // empresa, and each frmCuentas dialog also gets IdUsuario and periodoPresupuesto.
            empresa = recibeEmpresa;
            IdUsuario = id;
            this.periodoPresupuesto = periodoPresupuesto;
        }


        //Botones

        private void btnBuscarEmisor_Click(object sender, EventArgs e)
        {
            frmCuentas fCuentasGenerales = new frmCuentas(empresa, StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "nada"), StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "frmTraspaso"),IdUsuario,periodoPresupuesto);
            // ShowDialog blocks, so the getters below read whatever the dialog holds once it
            // closes.
            fCuentasGenerales.ShowDialog();
            txtEmisora.Text = fCuentasGenerales.cuenta2();
            txtIdSeg1.Text = fCuentasGenerales.getIdSegmento().ToString();
            // The segment goes through txtIdSeg1 and is parsed back, so the hidden box and seg
            // hold the same value. A non-numeric value would throw a FormatException here, before
            // Buscar2 runs.
            seg = Convert.ToInt32(txtIdSeg1.Text);
            Buscar2(fCuentasGenerales.idCuentas(), 1);
            // Buscar2 with tipo 1 moves focus to txtReceptora, and this line then moves it to the
            // amount box, so focus ends there.
            txtTraspaso.Select();
        }

        private void btnBuscarReceptor_Click(object sender, EventArgs e)
        {
            frmCuentas fCuentasGenerales = new frmCuentas(empresa, StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "nada"), StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "frmTraspaso"), IdUsuario,periodoPresupuesto);
            fCuentasGenerales.ShowDialog();
            txtReceptora.Text = fCuentasGenerales.cuenta2();
            txtIdSeg2.Text = fCuentasGenerales.getIdSegmento().ToString();
            // seg now refers to the receiver's segment. If the source is searched again later, seg
            // switches back to the source's segment.
            seg = Convert.ToInt32(txtIdSeg2.Text);
            // There is no focus call after this. With tipo 2, Buscar2 also refreshes
            // txtDisponibleNuevo when an amount is already typed.
            Buscar2(fCuentasGenerales.idCuentas(), 2);
        }

        //Funciones

       
        //es con el al que se le agrego el segmento
        public bool EsSegmento()
        {
            // Opens its own connection and closes it on each call. Buscar2 calls it twice per run,
            // once while its own connection is still open.
            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            bool esCuenta = true;
            int existe_presupuesto = objFunciones.getSelectQueryId(StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "airport"), StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "usarSegmento"), "", conexion);
            // Returns false when the lookup yields exactly 1, and true for any other value.
            if (existe_presupuesto == 1)
                esCuenta = false;
            else esCuenta = true;
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            return esCuenta;
        }

        //tipo 1 es emisor 2 es receptor
        public void Buscar2(int Cuenta, int tipo)
        {
            string opcion;
            string campo;
            string Valor;

            // disponible is assembled from the seven values below; the formula is at the end of
            // the method.
            float saldoCuenta = 0, totalPresupuesto = 0, PeMod = 0, disponible = 0;
            
            float PAprobado = 0;
            float PeModR = 0;
            float Reserva = 0;
            float SaldoxReserv = 0;

            //en este me retornara el rango del periodo fijo
            conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            // These two period values bound each of the five balance queries below.
            // aceptarTSMI_Click reads the same two lookups again as Id2 and Id1.
            int existe_FPeriodo = objFunciones.getSelectQueryId(StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "empresaPresupuesto"), StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "existeFormatoFijoPeriodo"), "", conexion);
            int existe_Periodo = objFunciones.getSelectQueryId(StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "empresaPresupuesto"), StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "existePeridoFormato"), "", conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            
            conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            // The five calls take the same first two arguments. Their filters differ only in the
            // leading fragment and in the periododesde fragment, so each call returns a different
            // component for the same account, segment and period range.
            saldoCuenta = objFunciones.getSelectQueryFloat2(StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "contabilidadCuenta"), StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "saldo_inicial"), StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "contabilidad_idCuenta") + Cuenta.ToString() + StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "and_idsegmento") + seg.ToString() + StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "and_periododesde") + existe_FPeriodo.ToString() + StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "and_periodohasta") + existe_Periodo.ToString(), conexion);
            PAprobado = objFunciones.getSelectQueryFloat2(StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "contabilidadCuenta"), StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "saldo_inicial"), StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "donde") + Cuenta.ToString() + StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "and_idsegmento") + seg.ToString() + StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "and_periododesde2") + existe_FPeriodo.ToString() + StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "and_periodohasta") + existe_Periodo.ToString(), conexion);
            PeModR = objFunciones.getSelectQueryFloat2(StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "contabilidadCuenta"), StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "saldo_inicial"), StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "donde") + Cuenta.ToString() + StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "and_idsegmento") + seg.ToString() + StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "and_periododesde3") + existe_FPeriodo.ToString() + StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "and_periodohasta") + existe_Periodo.ToString(), conexion);
            Reserva = objFunciones.getSelectQueryFloat2(StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "contabilidadCuenta"), StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "saldo_inicial"), StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "donde") + Cuenta.ToString() + StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "and_idsegmento") + seg.ToString() + StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "and_periododesde4") + existe_FPeriodo.ToString() + StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "and_periodohasta") + existe_Periodo.ToString(), conexion);
            SaldoxReserv = objFunciones.getSelectQueryFloat2(StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "contabilidadCuenta"), StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "saldo_inicial"), StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "donde") + Cuenta.ToString() + StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "and_idsegmento") + seg.ToString() + StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "and_periododesde5") + existe_FPeriodo.ToString() + StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "and_periodohasta") + existe_Periodo.ToString(), conexion);

            // This campo is used only in the segment branch below; the other branch replaces it.
            campo = StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "warning");
            Valor = StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "tPMensualequivalente1") + existe_Periodo.ToString() + StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "and_idcuentapresupuesto") + Cuenta.ToString();
            // When EsSegmento is false, the filter keeps no segment clause, and a different query
            // option and field are used. Otherwise the seg clause is appended.
            if (EsSegmento() == false)
            {
                campo = StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "sinSegmentos");
                opcion = StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "PMensual_Equivalente");
            }
            else
            {
                Valor = Valor + StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "and_idsegmento2") + seg.ToString();
                opcion = StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "PMensual_EquivalenteSegmento");
            }

            totalPresupuesto = objFunciones.getSelectQueryFloat2(opcion, campo, Valor, conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
          
            
            // The modified-budget sum gets the same treatment: the segment clause is added only
            // when EsSegmento is true.
            conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            opcion = StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "PModificado");
            Valor = StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "tPMensualequivalente2") + existe_Periodo + StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "and_idcuentapresupuesto") + Cuenta;
            if (EsSegmento() == true)
            {
                Valor = Valor + StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "and_seg") + seg.ToString();
            }
            PeMod = objFunciones.getSelectQueryFloat2(opcion, StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "suma_Anual_Equivalente"), Valor, conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);

            // Example: saldoCuenta 1000, totalPresupuesto 300, PeMod 100, PAprobado 50, PeModR 20,
            // Reserva 10, SaldoxReserv 5 gives 1000-300-100+50-20+10-5 = 635.
            disponible = saldoCuenta - totalPresupuesto - PeMod + PAprobado - PeModR + Reserva - SaldoxReserv;
            // Any tipo other than 1 or 2 computes the balance but displays nothing.
            if (tipo == 1)
            {
                txtID1.Text = Cuenta.ToString();
                // The invariant format always gives a dot decimal and comma grouping, so 1234.5
                // shows as "1,234.50". aceptarTSMI_Click parses this box with the invariant
                // culture for that reason.
                txtDisponible.Text = disponible.ToString("#,##0.00", System.Globalization.CultureInfo.InvariantCulture);
                txtReceptora.Focus();
            }
            if (tipo == 2)
            {
                txtID2.Text = Cuenta.ToString();
                txtDisponibleAnt.Text = disponible.ToString("#,##0.00", System.Globalization.CultureInfo.InvariantCulture);
                // Example: an amount of 100 typed before picking a receiver whose balance is 635
                // shows 735 as the receiver's new balance.
                if (txtTraspaso.Text != string.Empty)
                    txtDisponibleNuevo.Text = (Convert.ToDouble(txtTraspaso.Text) + Convert.ToDouble(txtDisponibleAnt.Text)).ToString("#,##0.00", System.Globalization.CultureInfo.InvariantCulture);
            }
       }


        private void aceptarTSMI_Click(object sender, EventArgs e)
        {
            // If any of the three boxes is empty, nothing happens and no message is shown.
            if (txtEmisora.Text != string.Empty && txtTraspaso.Text != string.Empty && txtReceptora.Text != string.Empty)
            {
                // The source balance is parsed with the invariant culture, while the amount is
                // parsed with the current culture. Example: balance "635.00" and amount 700 shows
                // the montoMayorDisponible message, and nothing is inserted.
                if (Convert.ToDouble(txtDisponible.Text, System.Globalization.CultureInfo.InvariantCulture) >= Convert.ToDouble(txtTraspaso.Text))
                {
                    int i, Id1, Id2;
                    string parte1, parte2, parte3;

                    SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);


                    //UltimoFormato
                    formatoFecha = objFunciones.doObtenerFormatoFecha(conexion);
                    // Two specific format values are swapped for expanded ones before being
                    // spliced into the parte3 lookup.
                    if (formatoFecha == StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "H-s")) formatoFecha = StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "H-s_H-d");
                    if (formatoFecha == StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "I-s")) formatoFecha = StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "I-s_H-d");
                    // parte1 is a value looked up by IdUsuario. It goes into both inserted rows.
                    parte1 = objFunciones.getSelectQueryString(StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "usuarioapp"), StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "usuario1"), StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "id_1") + IdUsuario.ToString(), conexion);
                    // The new id is the current maximum plus one. The second row below uses i + 1,
                    // so the two rows get consecutive ids.
                    i = objFunciones.doObtenerMaximo(StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "contabilidadCuenta"), StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "id"), conexion) + 1;
                    Id2 = objFunciones.getSelectQueryId(StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "empresaPresupuesto"), StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "existeFormatoFijoPeriodo"), "", conexion);
                    Id1 = objFunciones.getSelectQueryId(StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "empresaPresupuesto"), StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "existePeridoFormato"), "", conexion);
                    parte3 = objFunciones.getSelectQueryString(StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "airport"), StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "airport_Formato") + formatoFecha + StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "airport_A"), "", conexion);

                    // The receiving row uses txtID2 and txtIdSeg2. The separator fragment is
                    // stripped from the amount text before it is inserted twice, so the amount
                    // cannot add extra separators to the values list.
                    parte2 = i.ToString() + StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "values_end") + txtID2.Text + StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "_comilla") + Id2.ToString() + StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "values_end") + Id1.ToString() + StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "values_end") + txtTraspaso.Text.Replace(StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "values_end"), "") + StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "values_end") + txtTraspaso.Text.Replace(StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "values_end"), "") + StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "_valores_doublecomilla") + parte1 + StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "valores_fomatoComilla") + parte3 + StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "airport_B") + txtIdSeg2.Text;
                    objFunciones.setInsertQuery(StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "contabilidadCuenta"), StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "Columnas"), parte2, conexion);
                    /////////////
                    parte2 = (i + 1).ToString() + StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "values_end") + txtID1.Text + StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "_comilla") + Id2.ToString() + StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "values_end") + Id1.ToString() + StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "values_end") + txtTraspaso.Text.Replace(StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "values_end"), "") + StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "values_end") + txtTraspaso.Text.Replace(StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "values_end"), "") + StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "_valores_doublecomilla") + parte1 + StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "valores_doublecomilla2C") + parte3 + StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "airport_B") + txtIdSeg1.Text;
                    objFunciones.setInsertQuery(StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "contabilidadCuenta"), StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "Columnas"), parte2, conexion);

                    // Both inserts share this one connection, and it is closed only after both
                    // have run.
                    objFuncionesConexionSQL.doCerrarConexionSQL(conexion);

                    txtDisponibleNuevo.Text = (Convert.ToDouble(txtDisponibleAnt.Text) + Convert.ToDouble(txtTraspaso.Text)).ToString("#,##0.00", System.Globalization.CultureInfo.InvariantCulture);
                    MessageBox.Show(StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "traspasodatosExitosos"), StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "aviso"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    // txtIdSeg1, txtIdSeg2 and seg are not cleared here. Each search button
                    // overwrites them before they are read again.
                    limpiar();
                }
                else MessageBox.Show(StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "montoMayorDisponible"), StringEncryptor.Decrypt(ClassMasterEncryted.StringConexionContabilidad, "aviso"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Clears the visible fields and both hidden account ids, then returns focus to the first
        /// field.
        /// </summary>
        public void limpiar()
        {
            txtEmisora.Text = "";
            txtID1.Text = "";
            txtDisponible.Text = "";
            txtTraspaso.Text = "";
            txtReceptora.Text = "";
            txtID2.Text = "";
            txtDisponibleAnt.Text = "";
            txtDisponibleNuevo.Text = "";
            txtEmisora.Focus();
        }
        private void cancelarTSMI_Click(object sender, EventArgs e)
        {
            Close();
        }



        /// <summary>
        /// Restricts the amount to digits with at most one dot and up to six characters after it.
        /// </summary>
        private void txtTraspaso_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace (character 8) is always let through, even when the decimal limit is
            // reached.
            if (e.KeyChar == 8)
            {
                e.Handled = false;
            }
            else
            {
                bool TienePunto = false;
                int ContadorDecimales = 0;

                // Counting starts at the dot and includes it. With "1.123456" the counter reaches
                // 6 on the last digit, so every key except backspace is suppressed. "1.12345"
                // still accepts one more digit. The scan covers the whole text, whatever the caret
                // position or selection.
                for (int e2 = 0; e2 < txtTraspaso.Text.Length; e2++)
                {
                    if (txtTraspaso.Text[e2] == '.') TienePunto = true;
                    if (TienePunto == true)
                        if ((ContadorDecimales++ < 6) == false)
                        {
                            e.Handled = true;
                            return;
                        }

                }
                // A dot is accepted only if none is present. Any other character, including a
                // minus sign or comma, is suppressed.
                if (e.KeyChar >= '0' && e.KeyChar <= '9') e.Handled = false;
                else if (e.KeyChar == '.') e.Handled = TienePunto; else e.Handled = true;

                

                // Enter is suppressed as input by the line above but still moves focus to
                // txtReceptora. This is skipped when the decimal limit has already returned early.
                if (e.KeyChar == '\r')
                {
                    txtReceptora.Focus();
                }
            }
        }

    }
}
