using System;
using System.Text;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

using Microsoft.Office.Interop.Outlook;

using Application = Microsoft.Office.Interop.Outlook.Application;

namespace Sistema_Presupuesto
{
    public partial class frmRequiereAutorizacion : Form
    {
        int solicitud;
        int categoria;
        string empresa;
        string prioridad;
        string tipoDocumento;
        bool autorizada;
        bool enviada;

        clsFuncionesConexionSQL objFuncionesConexionSQL;
        clsFunciones objFunciones;
        double monto;
        int idOrdenCompra;
        int firmasAutorizadas;
        int idDepartamento;
        int idDepartamentoCorreo;

        public frmRequiereAutorizacion(string empresa, int idSolicitud, string tipoDocumento, string prioridad, int idDepartamento)
        {

            autorizada = false;
            enviada = false;

            objFuncionesConexionSQL = new clsFuncionesConexionSQL();
            objFunciones = new clsFunciones();
            firmasAutorizadas = 0;
            this.idDepartamento = 0;
            this.idDepartamentoCorreo = 0;

            InitializeComponent();
            this.empresa = empresa;
            this.solicitud = idSolicitud;
            this.prioridad = prioridad;
            this.tipoDocumento = tipoDocumento;
            this.idDepartamento = idDepartamento;

            if (tipoDocumento == l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(107268))
                categoria = 1;
            else if (tipoDocumento == l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(275376))
                categoria = 2;
            else if (tipoDocumento == l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(208002))
                categoria = 3;
        }

        public frmRequiereAutorizacion(string empresa, string tipoDocumento, string prioridad, double monto, int idOrdenCompra)
        {

            autorizada = false;
            enviada = false;

            objFuncionesConexionSQL = new clsFuncionesConexionSQL();
            objFunciones = new clsFunciones();
            firmasAutorizadas = 0;
            idDepartamento = 0;
            idDepartamentoCorreo = 0;

            autorizada = false;
            InitializeComponent();
            this.empresa = empresa;
            this.prioridad = prioridad;
            this.tipoDocumento = tipoDocumento;
            this.monto = monto;
            this.idOrdenCompra = idOrdenCompra;

            label1.Text = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(601506);

            if (tipoDocumento == l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(107268))
                categoria = 1;
            else if (tipoDocumento == l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(275376))
                categoria = 2;
            else if (tipoDocumento == l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(208002))
                categoria = 3;
        }

        public void setIdDepartamento(int idDepartamento)
        {
            this.idDepartamentoCorreo = idDepartamento;
        }

        private void btnNotificar_Click(object sender, EventArgs e)
        {
            if (doEnviarCorreo(prioridad))
            {
                enviada = true;
                MessageBox.Show(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(601628), l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(111886), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Close();
            }
            else
            {
                enviada = false;
                MessageBox.Show(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(601700), l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(111886), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Close();
            }
        }

        private void btnAutorizar_Click(object sender, EventArgs e)
        {
            this.Size = new Size(347, 327);
            btnAutorizar.Enabled = false;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            btnAutorizar.Enabled = true;
            this.Size = new Size(347, 165);
        }

        private void button1_Click(object sender, EventArgs e)
        {

            string usuario = txtUsuario.Text.Replace("'", "''");
            string firma = objFunciones.Encriptar(txtFirma.Text);

            if (tipoDocumento == l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(107268))
            {
                int idUsrAutorizado = getAutorizado(usuario, firma);
                if (idUsrAutorizado != 0)
                {
                    doUpdate(idUsrAutorizado);
                    autorizada = true;

                    MessageBox.Show(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(601866), l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(111886), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                    objFunciones.setUpdateQuery(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(124018), l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(601912), l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(105122) + solicitud.ToString(), conexion);
                    objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
                    Close();
                }
                else
                {
                    autorizada = false;
                    MessageBox.Show(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(601992), l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(111886), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtUsuario.Text = "";
                    txtFirma.Text = "";
                }
            }
            else
            {
                int firmasNecesarias = getCantidadFirmas(monto);

                SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                firmasAutorizadas = objFunciones.getSelectQueryId(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(190482), l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(602040), l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(602086) + idOrdenCompra.ToString(), conexion);
                objFuncionesConexionSQL.doCerrarConexionSQL(conexion);

                bool isAutorizado = getAutorizacionOrden(usuario, firma, monto);

                if (isAutorizado)
                {
                    conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                    int idUsuario = objFunciones.getSelectQueryId(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(12214), l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(156390), l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(602132) + usuario + l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(602166) + firma + l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(4694), conexion);
                    agregarRegistroAutorizacion(conexion, idUsuario);

                    firmasAutorizadas = objFunciones.getSelectQueryId(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(190482), l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(602040), l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(602196) + idOrdenCompra.ToString(), conexion);
                    objFuncionesConexionSQL.doCerrarConexionSQL(conexion);

                    if (firmasNecesarias > firmasAutorizadas)
                    {
                        autorizada = false;
                        DialogResult seguir = MessageBox.Show(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(602242), l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(111886), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (seguir == DialogResult.Yes)
                        {
                            txtUsuario.Text = "";
                            txtFirma.Text = "";
                            btnAutorizar.Enabled = true;
                            this.Size = new Size(347, 165);
                        }
                        else
                            Close();
                    }
                    else
                    {
                        autorizada = true;
                        MessageBox.Show(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(602440), l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(111886), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        Close();
                    }

                }
                else
                {
                    autorizada = false;
                    MessageBox.Show(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(602498), l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(111886), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtUsuario.Text = "";
                    txtFirma.Text = "";
                }
            }
        }

        private void agregarRegistroAutorizacion(SqlConnection conexion, int idUsuario)
        {
            int idMaximo = objFunciones.doObtenerMaximo(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(190482), l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(209904), conexion) + 1;
            objFunciones.setInsertQuery(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(190482), l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(458034), idMaximo.ToString() + l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(176216) + idOrdenCompra.ToString() + l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(176216) + idUsuario.ToString(), conexion);
        }

        private int getCantidadFirmas(double monto)
        {
            bool result = false;
            bool rangoEncontrado = false;
            int requiereFirmas = 1;
            double limiteInferior = 0;
            double limiteSuperior = 0;
            bool requiereAutorizacion = false;
            bool encontrado = false;

            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

            string query = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(462296);
            SqlCommand cmd = new SqlCommand(query, conexion);
            SqlDataReader dr = cmd.ExecuteReader();

            while (dr.Read())
            {
                rangoEncontrado = true;
                limiteInferior = dr.GetDouble(0);
                limiteSuperior = dr.GetDouble(1);
                requiereAutorizacion = dr.GetBoolean(2);

                if (monto >= limiteInferior && monto <= limiteSuperior)
                {
                    encontrado = true;
                    requiereFirmas = dr.GetInt32(3);

                    if (requiereAutorizacion)
                        result = false;
                    else
                        result = true;
                }
            }

            dr.Close();
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);

            if (!encontrado)
                result = false;

            if (!rangoEncontrado)
                result = true;

            return requiereFirmas;
        }

        public bool getEstatusAutorizacion()
        {
            return autorizada;
        }

        public int getCantidadFirmasAutorizadas()
        {
            return firmasAutorizadas;
        }

        private void doUpdate(int usrAutorizado)
        {
            string tabla = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(3630);
            string update = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(602544) + usrAutorizado.ToString();
            string where = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(500042) + solicitud.ToString();

            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            objFunciones.setUpdateQuery(tabla, update, where, conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
        }

        private bool getAutorizacionOrden(string usuario, string firma, double monto)
        {
            bool result = false;
            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);

            string tabla = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(602626);
            string where = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(184608) + idOrdenCompra.ToString() + l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(602876) + usuario + l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(602938) + firma + l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(4694);
            int resultado = objFunciones.getSelectQueryId(tabla, l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(209904), where, conexion);

            if (resultado == 0)
            {
                tabla = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(603000);
                string campo = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(603252);
                where = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(603332) + usuario + l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(603432) + firma + l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(4694);
                int resultado1 = objFunciones.getSelectQueryId(tabla, campo, where, conexion);

                if (resultado1 != 0)
                    result = true;
                else
                {
                    tabla = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(603466);
                    campo = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(603252);
                    where = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(603924) + usuario + l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(603432) + firma + l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(603992) + monto.ToString() + l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(604086) + monto.ToString();
                    int resultado2 = objFunciones.getSelectQueryId(tabla, campo, where, conexion);

                    if (resultado2 != 0)
                        result = true;
                }
            }

            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);

            return result;
        }

        private int getAutorizado(string usuario, string firma)
        {
            int r = 0;
            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            string query = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(604174) + categoria.ToString() + l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(604546) + firma + l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(604604) + usuario + l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(4694);
            try
            {
                SqlCommand cmd = new SqlCommand(query, conexion);
                SqlDataReader dr = cmd.ExecuteReader();

                if (dr.Read())
                    r = dr.GetInt32(0);
            }
            catch (System.Exception ex)
            {
                Debug.WriteLine(ex);
                objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
                return r;
            }

            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            return r;
        }

        private void frmRequiereAutorizacion_Load(object sender, EventArgs e)
        {
            this.Size = new Size(347, 165);
        }

        private bool doEnviarCorreo(string prioridad)
        {

            string correos = getCorreos();
            string asunto = tipoDocumento + l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(604668) + prioridad;
            bool result = false;

            string mensaje = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(604724);

            if (tipoDocumento == l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(107268))
                mensaje += l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(604856) + tipoDocumento + l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(604910) + solicitud.ToString() + l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(604940);
            else
            {
                SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                int cantFirmasRequeridas = objFunciones.getSelectQueryId(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(5780), l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(103780), l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(247292) + idOrdenCompra.ToString(), conexion);
                string firmasAutorizadasNombres = objFunciones.getSelectQueryString(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(605000), l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(605194), l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(605230) + idOrdenCompra.ToString(), conexion);
                mensaje += l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(605286) + tipoDocumento + l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(605348) + cantFirmasRequeridas.ToString() + l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(605402) + firmasAutorizadasNombres + l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(604940);
            }

            mensaje += l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(605436);

            if (correos != "")
            {
                result = SendEmailWithOutlook(correos, asunto, mensaje, prioridad);
                if (tipoDocumento == l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(107268) && result)
                {
                    SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                    objFunciones.setUpdateQuery(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(124018), l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(211634), l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(105122) + solicitud.ToString(), conexion);
                    objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
                }

                if (tipoDocumento == l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(107268) && !result)
                {
                    SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                    objFunciones.setUpdateQuery(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(124018), l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(211718), l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(105122) + solicitud.ToString(), conexion);
                    objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
                }

                if (tipoDocumento == l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(208002) && result)
                {
                    SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                    objFunciones.setUpdateQuery(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(5780), l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(211634), l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(6254) + idOrdenCompra.ToString(), conexion);
                    objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
                }

                if (tipoDocumento == l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(208002) && !result)
                {
                    SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                    objFunciones.setUpdateQuery(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(5780), l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(605546), l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(6254) + idOrdenCompra.ToString(), conexion);
                    objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
                }

                return true;
            }
            else
                return false;
        }

        private string getCorreos()
        {
            string correos = "";

            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            int idContabilidad = objFunciones.getSelectQueryId(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(26036), l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(169056), l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(534310), conexion);
            int idMantenimiento = objFunciones.getSelectQueryId(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(26036), l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(169056), l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(534390), conexion);

            string selectQuery = "";
            if (tipoDocumento == l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(208002))
                selectQuery = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(605638) + idOrdenCompra.ToString() + l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(606304) + idDepartamentoCorreo.ToString() + l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(535784) + idContabilidad.ToString() + l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(606962) + idMantenimiento.ToString() + l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(607040) + monto.ToString() + l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(458614) + monto.ToString() + l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(607090) + idOrdenCompra.ToString() + l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(536196);
            else
                selectQuery = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(607386) + idDepartamento.ToString();

            try
            {
                SqlCommand cmd = new SqlCommand(selectQuery, conexion);
                SqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    if (!(dr[0] == DBNull.Value))
                    {
                        if (correos == "")
                            correos = dr.GetString(0);
                        else
                            correos = correos + l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(536204) + dr.GetString(0);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Debug.WriteLine(ex);
                objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
                return correos;
            }

            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            return correos;
        }

        public static bool SendEmailWithOutlook(string mailDirection, string mailSubject, string mailContent, string prioridad)
        {
            try
            {
                Application outlookApp = new Application();
                NameSpace outlookNs = outlookApp.GetNamespace(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(194994));
                var outlookMapFolder = outlookNs.GetDefaultFolder(OlDefaultFolders.olFolderInbox);
                MailItem outlookMailItem = (MailItem)outlookApp.CreateItem(OlItemType.olMailItem);
                outlookMailItem.Subject = mailSubject;
                outlookMailItem.HTMLBody = mailContent;
                outlookMailItem.To = mailDirection;

                if (prioridad == l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(194624))
                    outlookMailItem.Importance = OlImportance.olImportanceHigh;
                else if (prioridad == l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(194636))
                    outlookMailItem.Importance = OlImportance.olImportanceNormal;
                else if (prioridad == l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(110734))
                    outlookMailItem.Importance = OlImportance.olImportanceLow;

                outlookMailItem.Send();
            }
            catch (System.Exception)
            {
                return false;
            }
            finally
            {
            }

            return true;
        }

        private void frmRequiereAutorizacion_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!autorizada)
                if (prioridad == l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(194624))
                    if (!enviada)
                        enviada = doEnviarCorreo(prioridad);

            if (tipoDocumento == l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(107268))
            {
                if (!enviada && !autorizada)
                {
                    SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                    objFunciones.setUpdateQuery(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(124018), l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(607598), l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(105122) + solicitud.ToString(), conexion);
                    objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
                }
            }

            if (tipoDocumento == l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(208002))
            {
                if (!enviada && !autorizada)
                {
                    SqlConnection conexion = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
                    objFunciones.setUpdateQuery(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(5780), l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(607672), l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(6254) + idOrdenCompra.ToString(), conexion);
                    objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
                }
            }
        }
    }
}
