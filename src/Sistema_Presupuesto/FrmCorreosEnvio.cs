/*
 * Lets the user choose the To and CC addresses for a message. The constructor takes a company, a
 * code and a type. On load the form proposes addresses taken from the code and from the supplier's
 * three admClientes email columns (type "P"), or from each user listed in the type. It then lists
 * every other user address unchecked. Checking items edits the To box. Aceptar normalises both
 * boxes into ';'-joined strings that GET_CorreosEnviar and GET_ConCopia return, and Cancelar
 * leaves both empty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    public partial class FrmCorreosEnvio : Form
    {
        clsFuncionesConexionSQL objConexion = new clsFuncionesConexionSQL();
        clsFunciones objFunciones = new clsFunciones();

        private string empresa;
        private string codigo;
        private string tipo;
        /// <summary>
        /// Both results stay empty until Aceptar succeeds.
        /// </summary>
        private string correosEnviar = "";
        private string conCopia = "";

        // codigo: código del proveedor (tipo "P"), o correos ya conocidos; tipo: "P" o la lista de usuarios (Id o nombre) separada por ';'
        public FrmCorreosEnvio(string empresa, string codigo, string tipo)
        {
            InitializeComponent();
            this.empresa = empresa;
            // Nulls become "" so that the Split and Equals calls in load cannot throw.
            this.codigo = codigo ?? "";
            this.tipo = tipo ?? "";
        }

        public string GET_CorreosEnviar()
        {
            return correosEnviar;
        }

        public string GET_ConCopia()
        {
            return conCopia;
        }

        private static string texto(string s)
        {
            // Doubles quotes and trims, for values placed inside SQL literals.
            return (s ?? "").Replace("'", "''").Trim();
        }

        private void agregar(List<string> lista, string correos)
        {
            // Splits on ';' and ','. Only entries containing '@' that are not already in the list
            // are kept, and the comparison is case-sensitive. For example, three entries where one
            // lacks '@' and one repeats the first yield a single address.
            foreach (string c in (correos ?? "").Split(';', ','))
            {
                string correo = c.Trim();
                if (correo.Contains("@") && !lista.Contains(correo))
                    lista.Add(correo);
            }
        }

        private void FrmCorreosEnvio_Load(object sender, EventArgs e)
        {
            List<string> propuestos = new List<string>();
            // A supplier code without '@' adds nothing here; it is used only in the query below.
            agregar(propuestos, codigo);
            SqlConnection conn = objConexion.doConexionSQLContabilidad(empresa);
            if (conn != null)
            {
                try
                {
                    DataTable dt;
                    if (tipo.Equals("P"))
                    {
                        lblTitulo.Text = "Correos del proveedor " + codigo;
                        dt = objFunciones.getSelectQueryBusquedaGrid("admClientes", "CEMAIL1, CEMAIL2, CEMAIL3", "CCODIGOCLIENTE = '" + texto(codigo) + "'", conn);
                        // Each of the three email columns can itself hold several separated
                        // addresses.
                        if (dt != null)
                            foreach (DataRow dr in dt.Rows)
                                for (int i = 0; i < dt.Columns.Count; i++)
                                    agregar(propuestos, dr[i].ToString());
                    }
                    else
                    {
                        foreach (string u in tipo.Split(';'))
                        {
                            string usuario = texto(u);
                            if (usuario.Length == 0)
                                continue;
                            // An entry that already contains '@' is taken as an address, with no
                            // lookup.
                            if (usuario.Contains("@"))
                            {
                                agregar(propuestos, usuario);
                                continue;
                            }
                            int id;
                            // A numeric entry matches IDUsuario, so "7" gives IDUsuario = 7. Any
                            // other entry matches the login or the display name.
                            string where = int.TryParse(usuario, out id) ? "IDUsuario = " + id : "(loginName = '" + usuario + "' OR Nombre = '" + usuario + "')";
                            // Errors are swallowed per user so that one failed lookup does not
                            // stop the rest.
                            try
                            {
                                agregar(propuestos, objFunciones.getSelectQueryString("Usuarios", "Correo", where, conn));
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                    // Lists every user address that is not already listed and not proposed. Any
                    // failure in this block keeps whatever was gathered before it.
                    dt = objFunciones.getSelectQueryBusquedaGrid("Usuarios", "Nombre, Correo", "Correo IS NOT NULL AND Correo <> '' ORDER BY Nombre", conn);
                    if (dt != null)
                        foreach (DataRow dr in dt.Rows)
                        {
                            string correo = dr[1].ToString().Trim();
                            if (!clbCorreos.Items.Contains(correo) && !propuestos.Contains(correo))
                                clbCorreos.Items.Add(correo, false);
                        }
                }
                catch (Exception)
                {
                }
                finally
                {
                    objConexion.doCerrarConexionSQL(conn);
                }
            }
            // Each Insert(0) reverses the order, so proposals A and B appear as B, A at the top.
            // Indexes 0 to Count-1 are still exactly the proposals, which the check loop relies
            // on.
            foreach (string c in propuestos)
                clbCorreos.Items.Insert(0, c);
            // Each SetItemChecked raises ItemCheck, which rewrites txtPara. The next line then
            // resets it to the proposals in their original order.
            for (int i = 0; i < propuestos.Count; i++)
                clbCorreos.SetItemChecked(i, true);
            txtPara.Text = string.Join(";", propuestos.ToArray());
        }

        private void clbCorreos_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the state changes, hence e.NewValue. The list is rebuilt from
            // txtPara so that addresses typed by hand are kept.
            List<string> lista = new List<string>();
            agregar(lista, txtPara.Text);
            string correo = clbCorreos.Items[e.Index].ToString();
            if (e.NewValue == CheckState.Checked)
            {
                if (!lista.Contains(correo))
                    lista.Add(correo);
            }
            else
                lista.Remove(correo);
            txtPara.Text = string.Join(";", lista.ToArray());
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            List<string> para = new List<string>();
            List<string> cc = new List<string>();
            agregar(para, txtPara.Text);
            agregar(cc, txtCC.Text);
            // The CC list may be empty, but To needs at least one valid address.
            if (para.Count == 0)
            {
                MessageBox.Show("Indique al menos un correo para el envío.", "Correos de envío", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            correosEnviar = string.Join(";", para.ToArray());
            conCopia = string.Join(";", cc.ToArray());
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            correosEnviar = "";
            conCopia = "";
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
