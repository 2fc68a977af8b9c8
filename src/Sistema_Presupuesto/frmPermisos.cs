/*
 * Loads one user's permission flags from the UsuariosPermisos table into a set of checkboxes, and
 * writes them back when the user accepts. On Load, frmPermisos_Load reads sixteen columns for the
 * user, and desglosePermisos splits each text value on '|' and sets the checkbox tied to each
 * position. tsbAceptar_Click rebuilds the same '|'-separated strings, with the same field counts
 * and positions, and sends one update. Parent boxes such as chkOtrosConfiguraciones and
 * chkPresupuestos check, clear, enable or disable their children through CheckedChanged handlers,
 * and the children clear the parent once all of them are off. Those handlers also fire while Load
 * applies the stored values, so a group can end in a different state than its raw stored fields.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
    /// <summary>
    /// Edits the permissions of the user whose id and company come in through the constructor.
    /// Aceptar saves and leaves the form open. Cancelar closes it without writing anything more.
    /// </summary>
    public class frmPermisos : Form
    {
        /// <summary>
        /// Opens the company database connection used by Load and by Aceptar. Each use opens a
        /// connection, runs one statement and closes it straight after.
        /// </summary>
        private clsFuncionesConexionSQL objFuncionesConexionSQL = new clsFuncionesConexionSQL();

        /// <summary>
        /// Runs the select and update helpers. Each takes a table name, a column or assignment list
        /// and a WHERE condition, all passed as text.
        /// </summary>
        private clsFunciones objFunciones = new clsFunciones();

        /// <summary>
        /// Company key passed to doConexionSQLContabilidad on both load and save, so both act on
        /// the same database.
        /// </summary>
        private string empresa;

        /// <summary>
        /// Put into the "UsuarioId=" condition of both the select and the update, so both address
        /// the same permissions row.
        /// </summary>
        private int idUser;

        private System.ComponentModel.IContainer components = null;

        private CheckBox chkCuentas;

        private Label lblCuentas;

        private CheckBox chkSincronizar;

        /// <summary>
        /// Loaded from SolicitudesPermisos field 0 and sits in the hidden gbMovimientos group. The
        /// save writes a literal 0 in that field, so its state does not reach the database.
        /// </summary>
        internal CheckBox chkMovimientos;

        /// <summary>
        /// Hidden and disabled by the designer. Its three boxes are filled from the Movimientos
        /// column, but the save always writes "0|0|0" to that column.
        /// </summary>
        internal GroupBox gbMovimientos;

        internal CheckBox chkDisminucion;

        internal CheckBox chkTraspaso;

        internal CheckBox chkAumento;

        internal GroupBox gbSegmento;

        internal CheckBox chkModificarFecha;

        internal CheckBox chkFirmaModificar;

        private Label lblSegmento;

        private CheckBox chkSegmento;

        internal CheckBox chkMontosModificar;

        internal CheckBox chkModificarConfiguraciones;

        private CheckBox chkConsultaDocumentos;

        private CheckBox chkCapturaCotizacion;

        private CheckBox chkEnvioCotizacion;

        /// <summary>
        /// Saved as SolicitudesPermisos field 3. It is also checked on load by ComprasPermisos or
        /// GenOC, so either of those can turn it on even when field 3 is 0.
        /// </summary>
        private CheckBox chkOrdenCompra;

        private Label lblMovimientos;

        private CheckBox chkTipoCambio;

        private CheckBox chkEdicionCompra;

        private CheckBox chkBorrarSolicitudes;

        internal CheckBox chkGenerarOrdenCompra;

        private CachedRptSolicitud cachedRptSolicitud1;

        private TabControl tbUsuariosPermisos;

        private TabPage tpCatalogos;

        private TabPage tpOpcionesA;

        private ToolStrip toolStrip1;

        private ToolStripLabel tspBarraUsuariosPermisos;

        public ToolStripButton tsbAceptar;

        public ToolStripButton tsbCancelar;

        internal CheckBox chkCrearSolicitudes;

        /// <summary>
        /// Header box that Load checks when SolicitudesPermisos field 2 or 5 is "1". It has no
        /// column of its own and is not written on save.
        /// </summary>
        private CheckBox chkCotizaciones;

        private Panel pl;

        /// <summary>
        /// Header box that Load checks from CamBorrSols or from SolicitudesPermisos field 1 or 4.
        /// Like chkCotizaciones, it is never saved itself.
        /// </summary>
        internal CheckBox chkSolicitudes;

        private Panel panel9;

        /// <summary>
        /// Parent of the five configuration boxes. It is saved as ActFirmas field 4, and its
        /// handler checks and enables, or clears and disables, all five children.
        /// </summary>
        internal CheckBox chkOtrosConfiguraciones;

        internal CheckBox chkMontos;

        internal CheckBox chkFirmas;

        /// <summary>
        /// Hidden by the designer. It is loaded from ActFirmas field 0, but the save writes 0 in
        /// that field.
        /// </summary>
        internal CheckBox chkFecha;

        internal CheckBox chkSegModificar;

        /// <summary>
        /// Parent of chkAgregarPres and chkModificarPres, saved as PresupuestosPermisos field 0.
        /// chkPresupuestosProy and chkPresupuestosProyClas play the same role for their own pairs.
        /// </summary>
        internal CheckBox chkPresupuestos;

        internal CheckBox chkAgregarPres;

        private CheckBox chkOtrosRepts;

        internal CheckBox chkModCamExt;

        private CheckBox chkCancelLnOC;

        private CheckBox chkEliCot;

        internal CheckBox chkDescuentos;

        internal CheckBox chkRetenciones;

        internal CheckBox chkImpuestos;

        internal CheckBox chkPresupuestosProy;

        internal CheckBox chkModificarPresProy;

        internal CheckBox chkAgregarPresProy;

        internal CheckBox chkModificarPres;

        private CheckBox chkExistSol;

        internal CheckBox chkPresupuestosProyClas;

        internal CheckBox chkModificarPresProyClas;

        internal CheckBox chkAgregarPresProyClas;

        private GroupBox groupBox1;

        private Panel panel20;

        private Label label1;

        internal CheckBox chkEditarClas;

        private Panel panel3;

        private Panel panel21;

        internal CheckBox chkbUsuarios;

        internal CheckBox chkProductos;

        internal CheckBox chkUsuariosBaja;

        internal CheckBox chkProveedores;

        internal CheckBox chkUsuariosModificar;

        internal CheckBox chkDepartamentos;

        internal CheckBox chkUsuariosAlta;

        internal CheckBox chkPermisoModificar;

        private Panel panel14;

        private Panel panel22;

        internal CheckBox chkPermisosUsuario;

        private Panel panel23;

        private Panel panel24;

        private Panel panel29;

        private Panel panel30;

        private Panel panel25;

        private Panel panel26;

        private Panel panel27;

        private Panel panel28;

        private Panel panel31;

        private Panel panel32;

        private GroupBox groupBox3;

        private Panel panel40;

        private Panel panel41;

        private Panel panel42;

        private Panel panel43;

        private Panel panel38;

        private Panel panel39;

        private Panel panel36;

        private Panel panel37;

        private Label label2;

        private Panel panel34;

        private Panel panel35;

        private Panel panel1;

        private Panel panel33;

        private Label label3;

        private GroupBox groupBox2;

        private Panel panel2;

        private GroupBox groupBox4;

        private Panel panel47;

        private Panel panel48;

        private Panel panel45;

        private Panel panel46;

        private Panel panel18;

        private Panel panel44;

        private Panel panel15;

        private Panel panel16;

        private Panel panel7;

        private Panel panel8;

        private Panel panel5;

        private Panel panel6;

        private Panel panel4;

        private Label label4;

        private Panel panel10;

        /// <summary>
        /// Saved to the Ejercido column as an unquoted 0 or 1. Load checks it only when the stored
        /// text is exactly "1".
        /// </summary>
        internal CheckBox chkbPresupuestoEjercido;

        private Panel panel11;

        /// <summary>
        /// Saved to the Color column as an unquoted 0 or 1. Load reads it back through
        /// Convert.ToBoolean.
        /// </summary>
        private CheckBox chkbCrearCotizacionFENLENIX;

        /// <summary>
        /// InitializeComponent must run first so that configVentana can change the created form.
        /// The id and company are stored afterwards, which is fine because nothing reads them until
        /// the Load event fires when the form is shown.
        /// </summary>
        public frmPermisos(int idUsuario, string empresas)
        {
            InitializeComponent();
            configVentana();
            idUser = idUsuario;
            empresa = empresas;
        }

        /// <summary>
        /// Reads the user's stored permission strings and hands each column to desglosePermisos.
        /// Only the first returned row is used, so a permissions row must already exist for idUser.
        /// </summary>
        private void frmPermisos_Load(object sender, EventArgs e)
        {
            SqlConnection sqlConnection = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            // The column order matters because later columns can override earlier ones. For
            // example, SolicitudesPermisos "0|0|0|0|..." clears chkOrdenCompra, but a later
            // ComprasPermisos of "1" checks it again. The next save then writes 1 into
            // SolicitudesPermisos field 3. Likewise, ActFirmas is applied before ActSeg, so field
            // 4 of ActFirmas decides whether the configuration boxes start checked before ActSeg
            // clears any of them.
            DataTable selectQueryBusquedaGrid = objFunciones.getSelectQueryBusquedaGrid("UsuariosPermisos", "Crear,Modificar,Usuarios,MovimientosPresPermisos,SolicitudesPermisos,Movimientos,ActFirmas,ActSeg,ComprasPermisos,CamBorrSols,GenOC,PresupuestosPermisos,PresProyect,PresProyectClas,Ejercido,Color", "UsuarioId=" + idUser, sqlConnection);
            // The connection is closed before any checkbox is set. Everything that follows works
            // on the in-memory DataTable.
            objFuncionesConexionSQL.doCerrarConexionSQL(sqlConnection);
            int num = 0;
            // Walks the columns by index and pairs each column name with its value in row 0. Every
            // column in the select list has a matching case in desglosePermisos.
            while (num < selectQueryBusquedaGrid.Columns.Count)
            {
                desglosePermisos(selectQueryBusquedaGrid.Columns[num].ColumnName, selectQueryBusquedaGrid.Rows[0][num].ToString());
                num++;
            }
        }

        /// <summary>
        /// Runs after InitializeComponent, so these settings replace the designer values. The
        /// window gets a fixed border, has no maximize button and starts centred.
        /// </summary>
        public void configVentana()
        {
            MaximizeBox = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            base.Location = Screen.PrimaryScreen.WorkingArea.Location;
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
        }

        /// <summary>
        /// Splits a stored value on '|' and sets the checkboxes tied to each position. Each case
        /// reads fixed indices, so the stored text needs at least that many fields: six for Crear,
        /// ten for SolicitudesPermisos and nine for ActSeg. Those are exactly the counts
        /// tsbAceptar_Click writes. Cases that test "1" and "0" separately leave a box unchanged
        /// for any other text. Cases with if/else clear the box for anything that is not "1".
        /// </summary>
        private void desglosePermisos(string Columna, string privilegio)
        {
            string[] array = privilegio.Split('|');
            switch (Columna)
            {
                // GenOC, ComprasPermisos and CamBorrSols only ever check boxes. A "0" leaves them
                // as the designer created them, which is unchecked, unless another column has
                // already checked the shared header box.
                case "GenOC":
                    if (array[0] == "1")
                    {
                        chkOrdenCompra.Checked = true;
                        chkGenerarOrdenCompra.Checked = true;
                    }
                    break;
                case "ComprasPermisos":
                    if (array[0] == "1")
                    {
                        chkOrdenCompra.Checked = true;
                        chkEdicionCompra.Checked = true;
                    }
                    break;
                case "CamBorrSols":
                    if (array[0] == "1")
                    {
                        chkBorrarSolicitudes.Checked = true;
                        chkSolicitudes.Checked = true;
                    }
                    break;
                // Field 4 is never read. The save writes a literal 0 there, so Crear always keeps
                // six fields. For example, "1|0|1|0|0|1" checks chkbUsuarios, chkProveedores and
                // chkEditarClas.
                case "Crear":
                    if (array[0] == "1")
                    {
                        chkbUsuarios.Checked = true;
                    }
                    if (array[0] == "0")
                    {
                        chkbUsuarios.Checked = false;
                    }
                    if (array[1] == "1")
                    {
                        chkDepartamentos.Checked = true;
                    }
                    if (array[1] == "0")
                    {
                        chkDepartamentos.Checked = false;
                    }
                    if (array[2] == "1")
                    {
                        chkProveedores.Checked = true;
                    }
                    if (array[2] == "0")
                    {
                        chkProveedores.Checked = false;
                    }
                    if (array[3] == "1")
                    {
                        chkProductos.Checked = true;
                    }
                    if (array[3] == "0")
                    {
                        chkProductos.Checked = false;
                    }
                    if (array[5] == "1")
                    {
                        chkEditarClas.Checked = true;
                    }
                    if (array[5] == "0")
                    {
                        chkEditarClas.Checked = false;
                    }
                    break;
                case "Modificar":
                    if (array[0] == "1")
                    {
                        chkUsuariosAlta.Checked = true;
                    }
                    if (array[0] == "0")
                    {
                        chkUsuariosAlta.Checked = false;
                    }
                    if (array[1] == "1")
                    {
                        chkUsuariosBaja.Checked = true;
                    }
                    if (array[1] == "0")
                    {
                        chkUsuariosBaja.Checked = false;
                    }
                    if (array[2] == "1")
                    {
                        chkUsuariosModificar.Checked = true;
                    }
                    if (array[2] == "0")
                    {
                        chkUsuariosModificar.Checked = false;
                    }
                    if (array[3] == "1")
                    {
                        chkPermisosUsuario.Checked = true;
                    }
                    if (array[3] == "0")
                    {
                        chkPermisosUsuario.Checked = false;
                    }
                    break;
                // Only field 1 is read. Field 0 is ignored here, and the save writes it as 0.
                case "MovimientosPresPermisos":
                    if (array[1] == "1")
                    {
                        chkTipoCambio.Checked = true;
                    }
                    if (array[1] == "0")
                    {
                        chkTipoCambio.Checked = false;
                    }
                    break;
                // Field 0 feeds chkMovimientos. Fields 1 to 5 also check a header box
                // (chkSolicitudes or chkCotizaciones) when they are "1".
                case "SolicitudesPermisos":
                    if (array[0] == "1")
                    {
                        chkMovimientos.Checked = true;
                    }
                    if (array[0] == "0")
                    {
                        chkMovimientos.Checked = false;
                    }
                    if (array[1] == "1")
                    {
                        chkCrearSolicitudes.Checked = true;
                        chkSolicitudes.Checked = true;
                    }
                    if (array[1] == "0")
                    {
                        chkCrearSolicitudes.Checked = false;
                    }
                    if (array[2] == "1")
                    {
                        chkEnvioCotizacion.Checked = true;
                        chkCotizaciones.Checked = true;
                    }
                    if (array[2] == "0")
                    {
                        chkEnvioCotizacion.Checked = false;
                    }
                    if (array[3] == "1")
                    {
                        chkOrdenCompra.Checked = true;
                    }
                    if (array[3] == "0")
                    {
                        chkOrdenCompra.Checked = false;
                    }
                    if (array[4] == "1")
                    {
                        chkConsultaDocumentos.Checked = true;
                        chkSolicitudes.Checked = true;
                    }
                    if (array[4] == "0")
                    {
                        chkConsultaDocumentos.Checked = false;
                    }
                    if (array[5] == "1")
                    {
                        chkCapturaCotizacion.Checked = true;
                        chkCotizaciones.Checked = true;
                    }
                    if (array[5] == "0")
                    {
                        chkCapturaCotizacion.Checked = false;
                    }
                    // Fields 6 to 9 use if/else, so any value other than "1", including an empty
                    // field, clears the box.
                    if (array[6] == "1")
                    {
                        chkOtrosRepts.Checked = true;
                    }
                    else
                    {
                        chkOtrosRepts.Checked = false;
                    }
                    if (array[7] == "1")
                    {
                        chkCancelLnOC.Checked = true;
                    }
                    else
                    {
                        chkCancelLnOC.Checked = false;
                    }
                    if (array[8] == "1")
                    {
                        chkEliCot.Checked = true;
                    }
                    else
                    {
                        chkEliCot.Checked = false;
                    }
                    if (array[9] == "1")
                    {
                        chkExistSol.Checked = true;
                    }
                    else
                    {
                        chkExistSol.Checked = false;
                    }
                    break;
                case "Usuarios":
                    if (array[0] == "1")
                    {
                        chkPermisoModificar.Checked = true;
                    }
                    if (array[0] == "0")
                    {
                        chkPermisoModificar.Checked = false;
                    }
                    break;
                // Field 1 is not read and is written back as 0. Field 0 goes to the hidden
                // chkFecha.
                case "ActFirmas":
                    if (array[0] == "1")
                    {
                        chkFecha.Checked = true;
                    }
                    if (array[0] == "0")
                    {
                        chkFecha.Checked = false;
                    }
                    if (array[2] == "1")
                    {
                        chkFirmas.Checked = true;
                    }
                    if (array[2] == "0")
                    {
                        chkFirmas.Checked = false;
                    }
                    if (array[3] == "1")
                    {
                        chkMontos.Checked = true;
                    }
                    if (array[3] == "0")
                    {
                        chkMontos.Checked = false;
                    }
                    // Checking chkOtrosConfiguraciones fires its handler, which checks and enables
                    // all five configuration boxes. In the else branch the parent stays unchecked,
                    // because it starts that way, so no handler runs and the five are only
                    // disabled here.
                    if (array[4] == "1")
                    {
                        chkOtrosConfiguraciones.Checked = true;
                    }
                    else
                    {
                        chkModificarConfiguraciones.Enabled = false;
                        chkModCamExt.Enabled = false;
                        chkImpuestos.Enabled = false;
                        chkRetenciones.Enabled = false;
                        chkDescuentos.Enabled = false;
                    }
                    break;
                // Fields 4 to 8 only ever clear, because checking and enabling those boxes is
                // driven by ActFirmas field 4, which has already run. For example, with ActFirmas
                // field 4 = "1" and ActSeg fields 4–8 all "0", the parent first checks all five.
                // Clearing them one by one then leaves all five off, the last child handler clears
                // the parent, and its handler disables the five. The next save then writes
                // ActFirmas field 4 as 0.
                case "ActSeg":
                    if (array[0] == "1")
                    {
                        chkModificarFecha.Checked = true;
                    }
                    if (array[0] == "0")
                    {
                        chkModificarFecha.Checked = false;
                    }
                    if (array[1] == "1")
                    {
                        chkSegModificar.Checked = true;
                    }
                    if (array[1] == "0")
                    {
                        chkSegModificar.Checked = false;
                    }
                    if (array[2] == "1")
                    {
                        chkFirmaModificar.Checked = true;
                    }
                    if (array[2] == "0")
                    {
                        chkFirmaModificar.Checked = false;
                    }
                    if (array[3] == "1")
                    {
                        chkMontosModificar.Checked = true;
                    }
                    if (array[3] == "0")
                    {
                        chkMontosModificar.Checked = false;
                    }
                    if (array[4] == "0")
                    {
                        chkModificarConfiguraciones.Checked = false;
                    }
                    if (array[5] == "0")
                    {
                        chkModCamExt.Checked = false;
                    }
                    if (array[6] == "0")
                    {
                        chkImpuestos.Checked = false;
                    }
                    if (array[7] == "0")
                    {
                        chkRetenciones.Checked = false;
                    }
                    if (array[8] == "0")
                    {
                        chkDescuentos.Checked = false;
                    }
                    break;
                // These boxes live in the hidden group, and the save writes this column as "0|0|0"
                // whatever they show.
                case "Movimientos":
                    if (array[0] == "1")
                    {
                        chkTraspaso.Checked = true;
                    }
                    if (array[0] == "0")
                    {
                        chkTraspaso.Checked = false;
                    }
                    if (array[1] == "1")
                    {
                        chkAumento.Checked = true;
                    }
                    if (array[1] == "0")
                    {
                        chkAumento.Checked = false;
                    }
                    if (array[2] == "1")
                    {
                        chkDisminucion.Checked = true;
                    }
                    if (array[2] == "0")
                    {
                        chkDisminucion.Checked = false;
                    }
                    break;
                // Field 0 = "1" checks the parent, whose handler checks and enables both children.
                // Fields 1 and 2 can then clear them. For example, "1|1|0" ends with the parent
                // and Agregar checked, while "1|0|0" clears both children, the second clear
                // unchecks the parent, and the children end disabled. The second case saves back
                // as "0|0|0".
                case "PresupuestosPermisos":
                    if (array[0] == "1")
                    {
                        chkPresupuestos.Checked = true;
                    }
                    else
                    {
                        chkAgregarPres.Enabled = false;
                        chkModificarPres.Enabled = false;
                    }
                    if (array[1] == "0")
                    {
                        chkAgregarPres.Checked = false;
                    }
                    if (array[2] == "0")
                    {
                        chkModificarPres.Checked = false;
                    }
                    break;
                // Same rules as PresupuestosPermisos, applied to the project budget boxes.
                case "PresProyect":
                    if (array[0] == "1")
                    {
                        chkPresupuestosProy.Checked = true;
                    }
                    else
                    {
                        chkAgregarPresProy.Enabled = false;
                        chkModificarPresProy.Enabled = false;
                    }
                    if (array[1] == "0")
                    {
                        chkAgregarPresProy.Checked = false;
                    }
                    if (array[2] == "0")
                    {
                        chkModificarPresProy.Checked = false;
                    }
                    break;
                // Same rules again, applied to the boxes for budgets by project and
                // classification.
                case "PresProyectClas":
                    if (array[0] == "1")
                    {
                        chkPresupuestosProyClas.Checked = true;
                    }
                    else
                    {
                        chkAgregarPresProyClas.Enabled = false;
                        chkModificarPresProyClas.Enabled = false;
                    }
                    if (array[1] == "0")
                    {
                        chkAgregarPresProyClas.Checked = false;
                    }
                    if (array[2] == "0")
                    {
                        chkModificarPresProyClas.Checked = false;
                    }
                    break;
                // Compares the whole value rather than a split field, so only the exact text "1"
                // checks the box.
                case "Ejercido":
                    if (privilegio.Equals("1"))
                    {
                        chkbPresupuestoEjercido.Checked = true;
                    }
                    else
                    {
                        chkbPresupuestoEjercido.Checked = false;
                    }
                    break;
                case "Color":
                    // Convert.ToBoolean on a string accepts only "True" or "False"
                    // (case-insensitive). The value is turned into "1" or "0" before the
                    // comparison below.
                    privilegio = Convert.ToInt32(Convert.ToBoolean(privilegio)).ToString();
                    if (privilegio.Equals("1"))
                    {
                        chkbCrearCotizacionFENLENIX.Checked = true;
                    }
                    else
                    {
                        chkbCrearCotizacionFENLENIX.Checked = false;
                    }
                    break;
                // Reached only for a column name that matches no case above.
                default:
                    MessageBox.Show("No se encontró columna", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    break;
            }
        }

        private void chkCrear_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Rebuilds every permission string from the current checkboxes and writes all of them in
        /// one update for idUser. Fields with no editable box are written as literal 0, so the
        /// field counts match what desglosePermisos indexes.
        /// </summary>
        private void tsbAceptar_Click(object sender, EventArgs e)
        {
            string text = "";
            string text2 = "";
            string text3 = "";
            string text4 = "";
            string text5 = "";
            string text6 = "";
            string text7 = "";
            string text8 = "";
            string text9 = "";
            string text10 = "";
            string text11 = "";
            string text12 = "";
            string text13 = "";
            string text14 = "";
            // For example, with Sucursales and Proveedores checked and Editar Clasificaciones
            // checked, this gives "1|0|1|0|0|1". The fixed "|0|" fills the unread field 4.
            text = Convert.ToInt16(chkbUsuarios.Checked).ToString() + "|" + Convert.ToInt16(chkDepartamentos.Checked).ToString() + "|" + Convert.ToInt16(chkProveedores.Checked).ToString() + "|" + Convert.ToInt16(chkProductos.Checked).ToString() + "|0|" + Convert.ToInt16(chkEditarClas.Checked).ToString();
            text2 = Convert.ToInt16(chkUsuariosAlta.Checked).ToString() + "|" + Convert.ToInt16(chkUsuariosBaja.Checked).ToString() + "|" + Convert.ToInt16(chkUsuariosModificar.Checked).ToString() + "|" + Convert.ToInt16(chkPermisosUsuario.Checked).ToString();
            text3 = Convert.ToInt16(chkPermisoModificar.Checked).ToString();
            // Convert.ToInt32 gives the same "0" or "1" digit as the Convert.ToInt16 calls used
            // elsewhere.
            text4 = "0|" + Convert.ToInt32(chkTipoCambio.Checked).ToString();
            // Field 0 is always 0 here, regardless of chkMovimientos, followed by nine box states
            // for a total of ten fields.
            text5 = "0|" + Convert.ToInt16(chkCrearSolicitudes.Checked).ToString() + "|" + Convert.ToInt16(chkEnvioCotizacion.Checked).ToString() + "|" + Convert.ToInt16(chkOrdenCompra.Checked).ToString() + "|" + Convert.ToInt16(chkConsultaDocumentos.Checked).ToString() + "|" + Convert.ToInt16(chkCapturaCotizacion.Checked).ToString() + "|" + Convert.ToInt16(chkOtrosRepts.Checked).ToString() + "|" + Convert.ToInt16(chkCancelLnOC.Checked).ToString() + "|" + Convert.ToInt16(chkEliCot.Checked).ToString() + "|" + Convert.ToInt16(chkExistSol.Checked).ToString();
            text6 = "0|0|0";
            // Fields 0 and 1 are fixed at 0, followed by the three visible boxes, for five fields.
            text7 = "0|0|" + Convert.ToInt16(chkFirmas.Checked).ToString() + "|" + Convert.ToInt16(chkMontos.Checked).ToString() + "|" + Convert.ToInt16(chkOtrosConfiguraciones.Checked).ToString();
            // Nine fields, the last five being the configuration children, in the order ActSeg
            // indices 4 to 8 read them.
            text8 = "0|0|" + Convert.ToInt16(chkFirmaModificar.Checked).ToString() + "|" + Convert.ToInt16(chkMontosModificar.Checked).ToString() + "|" + Convert.ToInt16(chkModificarConfiguraciones.Checked).ToString() + "|" + Convert.ToInt16(chkModCamExt.Checked).ToString() + "|" + Convert.ToInt16(chkImpuestos.Checked).ToString() + "|" + Convert.ToInt16(chkRetenciones.Checked).ToString() + "|" + Convert.ToInt16(chkDescuentos.Checked).ToString();
            text11 = Convert.ToInt16(chkPresupuestos.Checked).ToString() + "|" + Convert.ToInt16(chkAgregarPres.Checked).ToString() + "|" + Convert.ToInt16(chkModificarPres.Checked).ToString();
            text12 = Convert.ToInt16(chkPresupuestosProy.Checked).ToString() + "|" + Convert.ToInt16(chkAgregarPresProy.Checked).ToString() + "|" + Convert.ToInt16(chkModificarPresProy.Checked).ToString();
            text13 = Convert.ToInt16(chkPresupuestosProyClas.Checked).ToString() + "|" + Convert.ToInt16(chkAgregarPresProyClas.Checked).ToString() + "|" + Convert.ToInt16(chkModificarPresProyClas.Checked).ToString();
            text9 = Convert.ToInt16(chkEdicionCompra.Checked).ToString();
            text10 = Convert.ToInt16(chkBorrarSolicitudes.Checked).ToString();
            text14 = Convert.ToInt16(chkGenerarOrdenCompra.Checked).ToString();
            SqlConnection sqlConnection = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            // Every column except Ejercido and Color is quoted as text. Those two are written as
            // bare 0 or 1; Convert.ToBoolean on a bool returns it unchanged.
            objFunciones.setUpdateQuery("UsuariosPermisos", "Crear='" + text + "',Modificar='" + text2 + "',Usuarios='" + text3 + "',MovimientosPresPermisos='" + text4 + "',SolicitudesPermisos='" + text5 + "',Movimientos='" + text6 + "',ActFirmas='" + text7 + "',ActSeg='" + text8 + "',ComprasPermisos='" + text9 + "',CamBorrSols='" + text10 + "',GenOC='" + text14 + "',PresupuestosPermisos='" + text11 + "',PresProyect='" + text12 + "',PresProyectClas='" + text13 + "'," + string.Format("Ejercido={0},", Convert.ToInt32(Convert.ToBoolean(chkbPresupuestoEjercido.Checked))) + string.Format("Color={0}", Convert.ToInt32(Convert.ToBoolean(chkbCrearCotizacionFENLENIX.Checked))), "UsuarioId=" + idUser, sqlConnection);
            objFuncionesConexionSQL.doCerrarConexionSQL(sqlConnection);
            // The form stays open after saving, so further changes need another Aceptar.
            MessageBox.Show("Cambios guardados con éxito", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void tsbCancelar_Click(object sender, EventArgs e)
        {
            // Closes without writing. Anything saved by an earlier Aceptar stays stored.
            Close();
        }

        private void gbConfig_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Keeps the five configuration children tied to the parent. Each Checked assignment raises
        /// a child's handler. Setting them true never triggers a parent change, and setting them
        /// false only tries to clear a parent that is already off, which raises no further event.
        /// </summary>
        private void chkOtrosConfiguraciones_CheckedChanged(object sender, EventArgs e)
        {
            if (chkOtrosConfiguraciones.Checked)
            {
                chkModificarConfiguraciones.Checked = true;
                chkModCamExt.Checked = true;
                chkImpuestos.Checked = true;
                chkRetenciones.Checked = true;
                chkDescuentos.Checked = true;
                chkModificarConfiguraciones.Enabled = true;
                chkModCamExt.Enabled = true;
                chkImpuestos.Enabled = true;
                chkRetenciones.Enabled = true;
                chkDescuentos.Enabled = true;
            }
            else
            {
                chkModificarConfiguraciones.Checked = false;
                chkModCamExt.Checked = false;
                chkImpuestos.Checked = false;
                chkRetenciones.Checked = false;
                chkDescuentos.Checked = false;
                chkModificarConfiguraciones.Enabled = false;
                chkModCamExt.Enabled = false;
                chkImpuestos.Enabled = false;
                chkRetenciones.Enabled = false;
                chkDescuentos.Enabled = false;
            }
        }

        private void chkModificarConfiguraciones_CheckedChanged(object sender, EventArgs e)
        {
            // Clears the parent only when all five children are off. A single child left checked
            // keeps the parent, and so every child, enabled.
            if (!chkModificarConfiguraciones.Checked && !chkModCamExt.Checked && !chkImpuestos.Checked && !chkRetenciones.Checked && !chkDescuentos.Checked)
            {
                chkOtrosConfiguraciones.Checked = false;
            }
        }

        private void chkModCamExt_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkModificarConfiguraciones.Checked && !chkModCamExt.Checked && !chkImpuestos.Checked && !chkRetenciones.Checked && !chkDescuentos.Checked)
            {
                chkOtrosConfiguraciones.Checked = false;
            }
        }

        private void chkImpuestos_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkModificarConfiguraciones.Checked && !chkModCamExt.Checked && !chkImpuestos.Checked && !chkRetenciones.Checked && !chkDescuentos.Checked)
            {
                chkOtrosConfiguraciones.Checked = false;
            }
        }

        private void chkRetenciones_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkModificarConfiguraciones.Checked && !chkModCamExt.Checked && !chkImpuestos.Checked && !chkRetenciones.Checked && !chkDescuentos.Checked)
            {
                chkOtrosConfiguraciones.Checked = false;
            }
        }

        /// <summary>
        /// Same check as the other four configuration children. Every child uses it, so turning off
        /// whichever box is last in any order clears the parent.
        /// </summary>
        private void chkDescuentos_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkModificarConfiguraciones.Checked && !chkModCamExt.Checked && !chkImpuestos.Checked && !chkRetenciones.Checked && !chkDescuentos.Checked)
            {
                chkOtrosConfiguraciones.Checked = false;
            }
        }

        /// <summary>
        /// Checking the parent grants both Agregar and Modificar and enables them. Clearing it
        /// revokes and disables both, so a disabled child is always saved as 0.
        /// </summary>
        private void chkPresupuestos_CheckedChanged(object sender, EventArgs e)
        {
            if (chkPresupuestos.Checked)
            {
                chkAgregarPres.Checked = true;
                chkModificarPres.Checked = true;
                chkAgregarPres.Enabled = true;
                chkModificarPres.Enabled = true;
            }
            else
            {
                chkAgregarPres.Checked = false;
                chkModificarPres.Checked = false;
                chkAgregarPres.Enabled = false;
                chkModificarPres.Enabled = false;
            }
        }

        /// <summary>
        /// Shared by Agregar and Modificar. Once both are off, the parent is cleared, and its
        /// handler then disables both children.
        /// </summary>
        private void chkAgregar_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkAgregarPres.Checked && !chkModificarPres.Checked)
            {
                chkPresupuestos.Checked = false;
            }
        }

        private void chkModificar_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkAgregarPres.Checked && !chkModificarPres.Checked)
            {
                chkPresupuestos.Checked = false;
            }
        }

        /// <summary>
        /// Project budget group, saved to PresProyect, with the same parent/child rules as
        /// chkPresupuestos.
        /// </summary>
        private void chkPresupuestosProy_CheckedChanged(object sender, EventArgs e)
        {
            if (chkPresupuestosProy.Checked)
            {
                chkAgregarPresProy.Checked = true;
                chkModificarPresProy.Checked = true;
                chkAgregarPresProy.Enabled = true;
                chkModificarPresProy.Enabled = true;
            }
            else
            {
                chkAgregarPresProy.Checked = false;
                chkModificarPresProy.Checked = false;
                chkAgregarPresProy.Enabled = false;
                chkModificarPresProy.Enabled = false;
            }
        }

        private void chkAgregarPresProy_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkAgregarPresProy.Checked && !chkModificarPresProy.Checked)
            {
                chkPresupuestosProy.Checked = false;
            }
        }

        private void chkModificarPresProy_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkAgregarPresProy.Checked && !chkModificarPresProy.Checked)
            {
                chkPresupuestosProy.Checked = false;
            }
        }

        /// <summary>
        /// Group for budgets by project and classification, saved to PresProyectClas, with the same
        /// parent/child rules.
        /// </summary>
        private void chkPresupuestosProyClas_CheckedChanged(object sender, EventArgs e)
        {
            if (chkPresupuestosProyClas.Checked)
            {
                chkAgregarPresProyClas.Checked = true;
                chkModificarPresProyClas.Checked = true;
                chkAgregarPresProyClas.Enabled = true;
                chkModificarPresProyClas.Enabled = true;
            }
            else
            {
                chkAgregarPresProyClas.Checked = false;
                chkModificarPresProyClas.Checked = false;
                chkAgregarPresProyClas.Enabled = false;
                chkModificarPresProyClas.Enabled = false;
            }
        }

        private void chkAgregarPresProyClas_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkAgregarPresProyClas.Checked && !chkModificarPresProyClas.Checked)
            {
                chkPresupuestosProyClas.Checked = false;
            }
        }

        private void chkModificarPresProyClas_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkAgregarPresProyClas.Checked && !chkModificarPresProyClas.Checked)
            {
                chkPresupuestosProyClas.Checked = false;
            }
        }

        /// <summary>
        /// Wired to Click rather than CheckedChanged, so the notice appears only when the user
        /// clicks the box. Load sets Checked without raising Click.
        /// </summary>
        private void chkbCrearCotizacionFENLENIX_Click(object sender, EventArgs e)
        {
            if (chkbCrearCotizacionFENLENIX.Checked)
            {
                MessageBox.Show("Se bloqueará el precio en la partida", "Usuarios", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Releases the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the two tab pages of permission boxes and the Aceptar/Cancelar toolbar, and wires
        /// the CheckedChanged handlers that keep parent and child boxes in step, plus the Load
        /// event. Because the handlers are attached here, before Load, they also react to the
        /// values desglosePermisos applies. panel2, which holds the hidden legacy boxes, is placed
        /// at x = 702, beyond the form's 582-pixel client width.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(frmPermisos));
            this.chkCuentas = new System.Windows.Forms.CheckBox();
            this.lblCuentas = new System.Windows.Forms.Label();
            this.chkGenerarOrdenCompra = new System.Windows.Forms.CheckBox();
            this.chkEdicionCompra = new System.Windows.Forms.CheckBox();
            this.lblMovimientos = new System.Windows.Forms.Label();
            this.chkOrdenCompra = new System.Windows.Forms.CheckBox();
            this.chkCapturaCotizacion = new System.Windows.Forms.CheckBox();
            this.chkEnvioCotizacion = new System.Windows.Forms.CheckBox();
            this.chkConsultaDocumentos = new System.Windows.Forms.CheckBox();
            this.gbMovimientos = new System.Windows.Forms.GroupBox();
            this.chkDisminucion = new System.Windows.Forms.CheckBox();
            this.chkMovimientos = new System.Windows.Forms.CheckBox();
            this.chkAumento = new System.Windows.Forms.CheckBox();
            this.chkTraspaso = new System.Windows.Forms.CheckBox();
            this.chkMontosModificar = new System.Windows.Forms.CheckBox();
            this.chkModificarConfiguraciones = new System.Windows.Forms.CheckBox();
            this.gbSegmento = new System.Windows.Forms.GroupBox();
            this.chkSegModificar = new System.Windows.Forms.CheckBox();
            this.chkFirmaModificar = new System.Windows.Forms.CheckBox();
            this.chkModificarFecha = new System.Windows.Forms.CheckBox();
            this.lblSegmento = new System.Windows.Forms.Label();
            this.chkSegmento = new System.Windows.Forms.CheckBox();
            this.chkBorrarSolicitudes = new System.Windows.Forms.CheckBox();
            this.chkTipoCambio = new System.Windows.Forms.CheckBox();
            this.chkSincronizar = new System.Windows.Forms.CheckBox();
            this.cachedRptSolicitud1 = new Sistema_Presupuesto.CachedRptSolicitud();
            this.tbUsuariosPermisos = new System.Windows.Forms.TabControl();
            this.tpCatalogos = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chkbCrearCotizacionFENLENIX = new System.Windows.Forms.CheckBox();
            this.panel40 = new System.Windows.Forms.Panel();
            this.panel41 = new System.Windows.Forms.Panel();
            this.chkOtrosRepts = new System.Windows.Forms.CheckBox();
            this.panel42 = new System.Windows.Forms.Panel();
            this.panel43 = new System.Windows.Forms.Panel();
            this.chkCancelLnOC = new System.Windows.Forms.CheckBox();
            this.panel38 = new System.Windows.Forms.Panel();
            this.panel39 = new System.Windows.Forms.Panel();
            this.panel36 = new System.Windows.Forms.Panel();
            this.panel37 = new System.Windows.Forms.Panel();
            this.chkExistSol = new System.Windows.Forms.CheckBox();
            this.pl = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.panel31 = new System.Windows.Forms.Panel();
            this.panel32 = new System.Windows.Forms.Panel();
            this.chkSolicitudes = new System.Windows.Forms.CheckBox();
            this.chkEliCot = new System.Windows.Forms.CheckBox();
            this.chkCrearSolicitudes = new System.Windows.Forms.CheckBox();
            this.panel34 = new System.Windows.Forms.Panel();
            this.chkCotizaciones = new System.Windows.Forms.CheckBox();
            this.panel35 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel23 = new System.Windows.Forms.Panel();
            this.panel24 = new System.Windows.Forms.Panel();
            this.chkDepartamentos = new System.Windows.Forms.CheckBox();
            this.panel29 = new System.Windows.Forms.Panel();
            this.panel30 = new System.Windows.Forms.Panel();
            this.chkEditarClas = new System.Windows.Forms.CheckBox();
            this.panel25 = new System.Windows.Forms.Panel();
            this.panel26 = new System.Windows.Forms.Panel();
            this.chkProductos = new System.Windows.Forms.CheckBox();
            this.panel27 = new System.Windows.Forms.Panel();
            this.panel28 = new System.Windows.Forms.Panel();
            this.chkProveedores = new System.Windows.Forms.CheckBox();
            this.panel20 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel21 = new System.Windows.Forms.Panel();
            this.chkbUsuarios = new System.Windows.Forms.CheckBox();
            this.chkUsuariosBaja = new System.Windows.Forms.CheckBox();
            this.chkUsuariosModificar = new System.Windows.Forms.CheckBox();
            this.chkUsuariosAlta = new System.Windows.Forms.CheckBox();
            this.chkPermisoModificar = new System.Windows.Forms.CheckBox();
            this.panel14 = new System.Windows.Forms.Panel();
            this.panel22 = new System.Windows.Forms.Panel();
            this.chkPermisosUsuario = new System.Windows.Forms.CheckBox();
            this.tpOpcionesA = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panel9 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel33 = new System.Windows.Forms.Panel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.panel10 = new System.Windows.Forms.Panel();
            this.chkbPresupuestoEjercido = new System.Windows.Forms.CheckBox();
            this.panel11 = new System.Windows.Forms.Panel();
            this.panel47 = new System.Windows.Forms.Panel();
            this.chkPresupuestosProyClas = new System.Windows.Forms.CheckBox();
            this.panel48 = new System.Windows.Forms.Panel();
            this.chkModificarPresProyClas = new System.Windows.Forms.CheckBox();
            this.panel45 = new System.Windows.Forms.Panel();
            this.panel46 = new System.Windows.Forms.Panel();
            this.chkPresupuestosProy = new System.Windows.Forms.CheckBox();
            this.chkAgregarPresProyClas = new System.Windows.Forms.CheckBox();
            this.panel18 = new System.Windows.Forms.Panel();
            this.panel44 = new System.Windows.Forms.Panel();
            this.chkPresupuestos = new System.Windows.Forms.CheckBox();
            this.panel15 = new System.Windows.Forms.Panel();
            this.chkOtrosConfiguraciones = new System.Windows.Forms.CheckBox();
            this.panel16 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.chkMontos = new System.Windows.Forms.CheckBox();
            this.chkModificarPresProy = new System.Windows.Forms.CheckBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.chkFirmas = new System.Windows.Forms.CheckBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.chkAgregarPresProy = new System.Windows.Forms.CheckBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.chkModificarPres = new System.Windows.Forms.CheckBox();
            this.chkDescuentos = new System.Windows.Forms.CheckBox();
            this.chkAgregarPres = new System.Windows.Forms.CheckBox();
            this.chkRetenciones = new System.Windows.Forms.CheckBox();
            this.chkModCamExt = new System.Windows.Forms.CheckBox();
            this.chkImpuestos = new System.Windows.Forms.CheckBox();
            this.chkFecha = new System.Windows.Forms.CheckBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tspBarraUsuariosPermisos = new System.Windows.Forms.ToolStripLabel();
            this.tsbCancelar = new System.Windows.Forms.ToolStripButton();
            this.tsbAceptar = new System.Windows.Forms.ToolStripButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.gbMovimientos.SuspendLayout();
            this.gbSegmento.SuspendLayout();
            this.tbUsuariosPermisos.SuspendLayout();
            this.tpCatalogos.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel40.SuspendLayout();
            this.panel42.SuspendLayout();
            this.panel38.SuspendLayout();
            this.panel36.SuspendLayout();
            this.pl.SuspendLayout();
            this.panel31.SuspendLayout();
            this.panel34.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel23.SuspendLayout();
            this.panel29.SuspendLayout();
            this.panel25.SuspendLayout();
            this.panel27.SuspendLayout();
            this.panel20.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel14.SuspendLayout();
            this.tpOpcionesA.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel47.SuspendLayout();
            this.panel45.SuspendLayout();
            this.panel18.SuspendLayout();
            this.panel15.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            base.SuspendLayout();
            this.chkCuentas.AutoSize = true;
            this.chkCuentas.Location = new System.Drawing.Point(3, 3);
            this.chkCuentas.Name = "chkCuentas";
            this.chkCuentas.Size = new System.Drawing.Size(15, 14);
            this.chkCuentas.TabIndex = 28;
            this.chkCuentas.UseVisualStyleBackColor = true;
            this.lblCuentas.AutoSize = true;
            this.lblCuentas.Location = new System.Drawing.Point(24, 3);
            this.lblCuentas.Name = "lblCuentas";
            this.lblCuentas.Size = new System.Drawing.Size(46, 13);
            this.lblCuentas.TabIndex = 53;
            this.lblCuentas.Text = "Cuentas";
            this.chkGenerarOrdenCompra.AutoSize = true;
            this.chkGenerarOrdenCompra.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f);
            this.chkGenerarOrdenCompra.Location = new System.Drawing.Point(35, 171);
            this.chkGenerarOrdenCompra.Name = "chkGenerarOrdenCompra";
            this.chkGenerarOrdenCompra.Size = new System.Drawing.Size(59, 21);
            this.chkGenerarOrdenCompra.TabIndex = 20;
            this.chkGenerarOrdenCompra.Text = "Crear";
            this.chkGenerarOrdenCompra.UseVisualStyleBackColor = true;
            this.chkEdicionCompra.AutoSize = true;
            this.chkEdicionCompra.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f);
            this.chkEdicionCompra.Location = new System.Drawing.Point(100, 171);
            this.chkEdicionCompra.Name = "chkEdicionCompra";
            this.chkEdicionCompra.Size = new System.Drawing.Size(83, 21);
            this.chkEdicionCompra.TabIndex = 58;
            this.chkEdicionCompra.Text = "Modificar";
            this.chkEdicionCompra.UseVisualStyleBackColor = true;
            this.lblMovimientos.AutoSize = true;
            this.lblMovimientos.Location = new System.Drawing.Point(21, 26);
            this.lblMovimientos.Name = "lblMovimientos";
            this.lblMovimientos.Size = new System.Drawing.Size(148, 13);
            this.lblMovimientos.TabIndex = 55;
            this.lblMovimientos.Text = "Cambio de/Movimientos";
            this.chkOrdenCompra.AutoSize = true;
            this.chkOrdenCompra.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkOrdenCompra.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f);
            this.chkOrdenCompra.Location = new System.Drawing.Point(0, 0);
            this.chkOrdenCompra.Name = "chkOrdenCompra";
            this.chkOrdenCompra.Size = new System.Drawing.Size(527, 20);
            this.chkOrdenCompra.TabIndex = 57;
            this.chkOrdenCompra.Text = "Orden de compra";
            this.chkOrdenCompra.UseVisualStyleBackColor = true;
            this.chkCapturaCotizacion.AutoSize = true;
            this.chkCapturaCotizacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f);
            this.chkCapturaCotizacion.Location = new System.Drawing.Point(35, 117);
            this.chkCapturaCotizacion.Name = "chkCapturaCotizacion";
            this.chkCapturaCotizacion.Size = new System.Drawing.Size(59, 21);
            this.chkCapturaCotizacion.TabIndex = 56;
            this.chkCapturaCotizacion.Text = "Crear";
            this.chkCapturaCotizacion.UseVisualStyleBackColor = true;
            this.chkEnvioCotizacion.AutoSize = true;
            this.chkEnvioCotizacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f);
            this.chkEnvioCotizacion.Location = new System.Drawing.Point(100, 117);
            this.chkEnvioCotizacion.Name = "chkEnvioCotizacion";
            this.chkEnvioCotizacion.Size = new System.Drawing.Size(62, 21);
            this.chkEnvioCotizacion.TabIndex = 55;
            this.chkEnvioCotizacion.Text = "Enviar";
            this.chkEnvioCotizacion.UseVisualStyleBackColor = true;
            this.chkConsultaDocumentos.AutoSize = true;
            this.chkConsultaDocumentos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkConsultaDocumentos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f);
            this.chkConsultaDocumentos.Location = new System.Drawing.Point(0, 0);
            this.chkConsultaDocumentos.Name = "chkConsultaDocumentos";
            this.chkConsultaDocumentos.Size = new System.Drawing.Size(527, 21);
            this.chkConsultaDocumentos.TabIndex = 53;
            this.chkConsultaDocumentos.Text = "Consultar documentos";
            this.chkConsultaDocumentos.UseVisualStyleBackColor = true;
            this.gbMovimientos.Controls.Add(this.chkDisminucion);
            this.gbMovimientos.Controls.Add(this.chkMovimientos);
            this.gbMovimientos.Controls.Add(this.chkAumento);
            this.gbMovimientos.Controls.Add(this.chkTraspaso);
            this.gbMovimientos.Controls.Add(this.lblMovimientos);
            this.gbMovimientos.Enabled = false;
            this.gbMovimientos.Location = new System.Drawing.Point(3, 154);
            this.gbMovimientos.Name = "gbMovimientos";
            this.gbMovimientos.Size = new System.Drawing.Size(213, 93);
            this.gbMovimientos.TabIndex = 52;
            this.gbMovimientos.TabStop = false;
            this.gbMovimientos.Text = "Movimientos";
            this.gbMovimientos.Visible = false;
            this.chkDisminucion.AutoSize = true;
            this.chkDisminucion.Location = new System.Drawing.Point(44, 110);
            this.chkDisminucion.Name = "chkDisminucion";
            this.chkDisminucion.Size = new System.Drawing.Size(94, 17);
            this.chkDisminucion.TabIndex = 22;
            this.chkDisminucion.Text = "Disminución";
            this.chkDisminucion.UseVisualStyleBackColor = true;
            this.chkMovimientos.AutoSize = true;
            this.chkMovimientos.Location = new System.Drawing.Point(24, 42);
            this.chkMovimientos.Name = "chkMovimientos";
            this.chkMovimientos.Size = new System.Drawing.Size(162, 17);
            this.chkMovimientos.TabIndex = 50;
            this.chkMovimientos.Text = "Cambio de/Movimientos";
            this.chkMovimientos.UseVisualStyleBackColor = true;
            this.chkAumento.AutoSize = true;
            this.chkAumento.Location = new System.Drawing.Point(44, 89);
            this.chkAumento.Name = "chkAumento";
            this.chkAumento.Size = new System.Drawing.Size(73, 17);
            this.chkAumento.TabIndex = 21;
            this.chkAumento.Text = "Aumento";
            this.chkAumento.UseVisualStyleBackColor = true;
            this.chkTraspaso.AutoSize = true;
            this.chkTraspaso.Location = new System.Drawing.Point(44, 66);
            this.chkTraspaso.Name = "chkTraspaso";
            this.chkTraspaso.Size = new System.Drawing.Size(75, 17);
            this.chkTraspaso.TabIndex = 20;
            this.chkTraspaso.Text = "Traspaso";
            this.chkTraspaso.UseVisualStyleBackColor = true;
            this.chkMontosModificar.AutoSize = true;
            this.chkMontosModificar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f);
            this.chkMontosModificar.Location = new System.Drawing.Point(35, 112);
            this.chkMontosModificar.Name = "chkMontosModificar";
            this.chkMontosModificar.Size = new System.Drawing.Size(83, 21);
            this.chkMontosModificar.TabIndex = 20;
            this.chkMontosModificar.Text = "Modificar";
            this.chkMontosModificar.UseVisualStyleBackColor = true;
            this.chkModificarConfiguraciones.AutoSize = true;
            this.chkModificarConfiguraciones.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f);
            this.chkModificarConfiguraciones.Location = new System.Drawing.Point(35, 166);
            this.chkModificarConfiguraciones.Name = "chkModificarConfiguraciones";
            this.chkModificarConfiguraciones.Size = new System.Drawing.Size(83, 21);
            this.chkModificarConfiguraciones.TabIndex = 20;
            this.chkModificarConfiguraciones.Text = "Modificar";
            this.chkModificarConfiguraciones.UseVisualStyleBackColor = true;
            this.chkModificarConfiguraciones.CheckedChanged += new System.EventHandler(chkModificarConfiguraciones_CheckedChanged);
            this.gbSegmento.Controls.Add(this.chkSegModificar);
            this.gbSegmento.Enabled = false;
            this.gbSegmento.Location = new System.Drawing.Point(3, 59);
            this.gbSegmento.Name = "gbSegmento";
            this.gbSegmento.Size = new System.Drawing.Size(134, 89);
            this.gbSegmento.TabIndex = 25;
            this.gbSegmento.TabStop = false;
            this.gbSegmento.Text = "Segmento";
            this.gbSegmento.Visible = false;
            this.chkSegModificar.AutoSize = true;
            this.chkSegModificar.Location = new System.Drawing.Point(8, 15);
            this.chkSegModificar.Name = "chkSegModificar";
            this.chkSegModificar.Size = new System.Drawing.Size(69, 17);
            this.chkSegModificar.TabIndex = 20;
            this.chkSegModificar.Text = "Modificar";
            this.chkSegModificar.UseVisualStyleBackColor = true;
            this.chkFirmaModificar.AutoSize = true;
            this.chkFirmaModificar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f);
            this.chkFirmaModificar.Location = new System.Drawing.Point(35, 58);
            this.chkFirmaModificar.Name = "chkFirmaModificar";
            this.chkFirmaModificar.Size = new System.Drawing.Size(83, 21);
            this.chkFirmaModificar.TabIndex = 20;
            this.chkFirmaModificar.Text = "Modificar";
            this.chkFirmaModificar.UseVisualStyleBackColor = true;
            this.chkModificarFecha.AutoSize = true;
            this.chkModificarFecha.Location = new System.Drawing.Point(90, 287);
            this.chkModificarFecha.Name = "chkModificarFecha";
            this.chkModificarFecha.Size = new System.Drawing.Size(126, 17);
            this.chkModificarFecha.TabIndex = 20;
            this.chkModificarFecha.Text = "Modificar Fecha/Hora";
            this.chkModificarFecha.UseVisualStyleBackColor = true;
            this.chkModificarFecha.Visible = false;
            this.lblSegmento.AutoSize = true;
            this.lblSegmento.Location = new System.Drawing.Point(24, 39);
            this.lblSegmento.Name = "lblSegmento";
            this.lblSegmento.Size = new System.Drawing.Size(113, 13);
            this.lblSegmento.TabIndex = 56;
            this.lblSegmento.Text = "Cambiar Segmento";
            this.chkSegmento.AutoSize = true;
            this.chkSegmento.Location = new System.Drawing.Point(3, 39);
            this.chkSegmento.Name = "chkSegmento";
            this.chkSegmento.Size = new System.Drawing.Size(15, 14);
            this.chkSegmento.TabIndex = 55;
            this.chkSegmento.UseVisualStyleBackColor = true;
            this.chkBorrarSolicitudes.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
            this.chkBorrarSolicitudes.AutoSize = true;
            this.chkBorrarSolicitudes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f);
            this.chkBorrarSolicitudes.Location = new System.Drawing.Point(100, 63);
            this.chkBorrarSolicitudes.Name = "chkBorrarSolicitudes";
            this.chkBorrarSolicitudes.Size = new System.Drawing.Size(73, 21);
            this.chkBorrarSolicitudes.TabIndex = 63;
            this.chkBorrarSolicitudes.Text = "Eliminar";
            this.chkBorrarSolicitudes.UseVisualStyleBackColor = true;
            this.chkTipoCambio.AutoSize = true;
            this.chkTipoCambio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkTipoCambio.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f);
            this.chkTipoCambio.Location = new System.Drawing.Point(0, 0);
            this.chkTipoCambio.Name = "chkTipoCambio";
            this.chkTipoCambio.Size = new System.Drawing.Size(527, 20);
            this.chkTipoCambio.TabIndex = 1;
            this.chkTipoCambio.Text = "Tipo de cambio";
            this.chkTipoCambio.UseVisualStyleBackColor = true;
            this.chkSincronizar.AutoSize = true;
            this.chkSincronizar.Location = new System.Drawing.Point(3, 19);
            this.chkSincronizar.Name = "chkSincronizar";
            this.chkSincronizar.Size = new System.Drawing.Size(153, 17);
            this.chkSincronizar.TabIndex = 0;
            this.chkSincronizar.Text = "Sincronizar quincena/mes";
            this.chkSincronizar.UseVisualStyleBackColor = true;
            this.tbUsuariosPermisos.Controls.Add(this.tpCatalogos);
            this.tbUsuariosPermisos.Controls.Add(this.tpOpcionesA);
            this.tbUsuariosPermisos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f);
            this.tbUsuariosPermisos.Location = new System.Drawing.Point(12, 40);
            this.tbUsuariosPermisos.Name = "tbUsuariosPermisos";
            this.tbUsuariosPermisos.SelectedIndex = 0;
            this.tbUsuariosPermisos.Size = new System.Drawing.Size(559, 594);
            this.tbUsuariosPermisos.TabIndex = 59;
            this.tpCatalogos.Controls.Add(this.groupBox3);
            this.tpCatalogos.Controls.Add(this.groupBox1);
            this.tpCatalogos.Location = new System.Drawing.Point(4, 26);
            this.tpCatalogos.Name = "tpCatalogos";
            this.tpCatalogos.Padding = new System.Windows.Forms.Padding(3);
            this.tpCatalogos.Size = new System.Drawing.Size(551, 564);
            this.tpCatalogos.TabIndex = 0;
            this.tpCatalogos.Text = "Usuarios / Componentes";
            this.tpCatalogos.UseVisualStyleBackColor = true;
            this.groupBox3.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
            this.groupBox3.Controls.Add(this.chkbCrearCotizacionFENLENIX);
            this.groupBox3.Controls.Add(this.panel40);
            this.groupBox3.Controls.Add(this.panel42);
            this.groupBox3.Controls.Add(this.panel38);
            this.groupBox3.Controls.Add(this.panel36);
            this.groupBox3.Controls.Add(this.chkExistSol);
            this.groupBox3.Controls.Add(this.pl);
            this.groupBox3.Controls.Add(this.panel31);
            this.groupBox3.Controls.Add(this.chkEliCot);
            this.groupBox3.Controls.Add(this.chkCrearSolicitudes);
            this.groupBox3.Controls.Add(this.chkEdicionCompra);
            this.groupBox3.Controls.Add(this.panel34);
            this.groupBox3.Controls.Add(this.chkGenerarOrdenCompra);
            this.groupBox3.Controls.Add(this.chkBorrarSolicitudes);
            this.groupBox3.Controls.Add(this.chkCapturaCotizacion);
            this.groupBox3.Controls.Add(this.chkEnvioCotizacion);
            this.groupBox3.Location = new System.Drawing.Point(6, 271);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(539, 286);
            this.groupBox3.TabIndex = 65;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "groupBox3";
            this.chkbCrearCotizacionFENLENIX.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
            this.chkbCrearCotizacionFENLENIX.AutoSize = true;
            this.chkbCrearCotizacionFENLENIX.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f);
            this.chkbCrearCotizacionFENLENIX.Location = new System.Drawing.Point(179, 63);
            this.chkbCrearCotizacionFENLENIX.Name = "chkbCrearCotizacionFENLENIX";
            this.chkbCrearCotizacionFENLENIX.Size = new System.Drawing.Size(307, 21);
            this.chkbCrearCotizacionFENLENIX.TabIndex = 72;
            this.chkbCrearCotizacionFENLENIX.Text = "Crear cotizaciones FENLENIX y desbloquear precio";
            this.chkbCrearCotizacionFENLENIX.UseVisualStyleBackColor = true;
            this.chkbCrearCotizacionFENLENIX.Click += new System.EventHandler(chkbCrearCotizacionFENLENIX_Click);
            this.panel40.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
            this.panel40.Controls.Add(this.panel41);
            this.panel40.Controls.Add(this.chkOtrosRepts);
            this.panel40.Location = new System.Drawing.Point(6, 252);
            this.panel40.Name = "panel40";
            this.panel40.Size = new System.Drawing.Size(527, 21);
            this.panel40.TabIndex = 70;
            this.panel41.BackColor = System.Drawing.Color.Black;
            this.panel41.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel41.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.panel41.Location = new System.Drawing.Point(0, 20);
            this.panel41.Name = "panel41";
            this.panel41.Size = new System.Drawing.Size(527, 1);
            this.panel41.TabIndex = 0;
            this.chkOtrosRepts.AutoSize = true;
            this.chkOtrosRepts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkOtrosRepts.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f);
            this.chkOtrosRepts.Location = new System.Drawing.Point(0, 0);
            this.chkOtrosRepts.Name = "chkOtrosRepts";
            this.chkOtrosRepts.Size = new System.Drawing.Size(527, 21);
            this.chkOtrosRepts.TabIndex = 53;
            this.chkOtrosRepts.Text = "Otros reportes";
            this.chkOtrosRepts.UseVisualStyleBackColor = true;
            this.panel42.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
            this.panel42.Controls.Add(this.panel43);
            this.panel42.Controls.Add(this.chkCancelLnOC);
            this.panel42.Location = new System.Drawing.Point(6, 198);
            this.panel42.Name = "panel42";
            this.panel42.Size = new System.Drawing.Size(527, 21);
            this.panel42.TabIndex = 71;
            this.panel43.BackColor = System.Drawing.Color.Black;
            this.panel43.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel43.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.panel43.Location = new System.Drawing.Point(0, 20);
            this.panel43.Name = "panel43";
            this.panel43.Size = new System.Drawing.Size(527, 1);
            this.panel43.TabIndex = 0;
            this.chkCancelLnOC.AutoSize = true;
            this.chkCancelLnOC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkCancelLnOC.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f);
            this.chkCancelLnOC.Location = new System.Drawing.Point(0, 0);
            this.chkCancelLnOC.Name = "chkCancelLnOC";
            this.chkCancelLnOC.Size = new System.Drawing.Size(527, 21);
            this.chkCancelLnOC.TabIndex = 53;
            this.chkCancelLnOC.Text = "Cancelar líneas de orden de compra";
            this.chkCancelLnOC.UseVisualStyleBackColor = true;
            this.panel38.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
            this.panel38.Controls.Add(this.panel39);
            this.panel38.Controls.Add(this.chkConsultaDocumentos);
            this.panel38.Location = new System.Drawing.Point(6, 225);
            this.panel38.Name = "panel38";
            this.panel38.Size = new System.Drawing.Size(527, 21);
            this.panel38.TabIndex = 70;
            this.panel39.BackColor = System.Drawing.Color.Black;
            this.panel39.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel39.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.panel39.Location = new System.Drawing.Point(0, 20);
            this.panel39.Name = "panel39";
            this.panel39.Size = new System.Drawing.Size(527, 1);
            this.panel39.TabIndex = 0;
            this.panel36.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
            this.panel36.Controls.Add(this.chkOrdenCompra);
            this.panel36.Controls.Add(this.panel37);
            this.panel36.Location = new System.Drawing.Point(6, 144);
            this.panel36.Name = "panel36";
            this.panel36.Size = new System.Drawing.Size(527, 21);
            this.panel36.TabIndex = 70;
            this.panel37.BackColor = System.Drawing.Color.Black;
            this.panel37.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel37.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.panel37.Location = new System.Drawing.Point(0, 20);
            this.panel37.Name = "panel37";
            this.panel37.Size = new System.Drawing.Size(527, 1);
            this.panel37.TabIndex = 0;
            this.chkExistSol.AutoSize = true;
            this.chkExistSol.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f);
            this.chkExistSol.Location = new System.Drawing.Point(247, 117);
            this.chkExistSol.Name = "chkExistSol";
            this.chkExistSol.Size = new System.Drawing.Size(168, 21);
            this.chkExistSol.TabIndex = 67;
            this.chkExistSol.Text = "Existencia en solicitud";
            this.chkExistSol.UseVisualStyleBackColor = true;
            this.pl.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
            this.pl.BackColor = System.Drawing.Color.LightBlue;
            this.pl.Controls.Add(this.label2);
            this.pl.Location = new System.Drawing.Point(0, 0);
            this.pl.Name = "pl";
            this.pl.Size = new System.Drawing.Size(539, 30);
            this.pl.TabIndex = 59;
            this.label2.Dock = System.Windows.Forms.DockStyle.Left;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 30);
            this.label2.TabIndex = 1;
            this.label2.Text = "Solicitudes";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.panel31.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
            this.panel31.Controls.Add(this.panel32);
            this.panel31.Controls.Add(this.chkSolicitudes);
            this.panel31.Location = new System.Drawing.Point(6, 36);
            this.panel31.Name = "panel31";
            this.panel31.Size = new System.Drawing.Size(527, 21);
            this.panel31.TabIndex = 68;
            this.panel32.BackColor = System.Drawing.Color.Black;
            this.panel32.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel32.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.panel32.Location = new System.Drawing.Point(0, 20);
            this.panel32.Name = "panel32";
            this.panel32.Size = new System.Drawing.Size(527, 1);
            this.panel32.TabIndex = 0;
            this.chkSolicitudes.AutoSize = true;
            this.chkSolicitudes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkSolicitudes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f);
            this.chkSolicitudes.Location = new System.Drawing.Point(0, 0);
            this.chkSolicitudes.Name = "chkSolicitudes";
            this.chkSolicitudes.Size = new System.Drawing.Size(527, 21);
            this.chkSolicitudes.TabIndex = 62;
            this.chkSolicitudes.Text = "Solicitudes de compra";
            this.chkSolicitudes.UseVisualStyleBackColor = true;
            this.chkEliCot.AutoSize = true;
            this.chkEliCot.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f);
            this.chkEliCot.Location = new System.Drawing.Point(168, 117);
            this.chkEliCot.Name = "chkEliCot";
            this.chkEliCot.Size = new System.Drawing.Size(73, 21);
            this.chkEliCot.TabIndex = 66;
            this.chkEliCot.Text = "Eliminar";
            this.chkEliCot.UseVisualStyleBackColor = true;
            this.chkCrearSolicitudes.AutoSize = true;
            this.chkCrearSolicitudes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f);
            this.chkCrearSolicitudes.Location = new System.Drawing.Point(35, 63);
            this.chkCrearSolicitudes.Name = "chkCrearSolicitudes";
            this.chkCrearSolicitudes.Size = new System.Drawing.Size(59, 21);
            this.chkCrearSolicitudes.TabIndex = 61;
            this.chkCrearSolicitudes.Text = "Crear";
            this.chkCrearSolicitudes.UseVisualStyleBackColor = true;
            this.panel34.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
            this.panel34.Controls.Add(this.chkCotizaciones);
            this.panel34.Controls.Add(this.panel35);
            this.panel34.Location = new System.Drawing.Point(6, 90);
            this.panel34.Name = "panel34";
            this.panel34.Size = new System.Drawing.Size(527, 21);
            this.panel34.TabIndex = 70;
            this.chkCotizaciones.AutoSize = true;
            this.chkCotizaciones.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkCotizaciones.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f);
            this.chkCotizaciones.Location = new System.Drawing.Point(0, 0);
            this.chkCotizaciones.Name = "chkCotizaciones";
            this.chkCotizaciones.Size = new System.Drawing.Size(527, 20);
            this.chkCotizaciones.TabIndex = 62;
            this.chkCotizaciones.Text = "Cotizaciones a proveedor";
            this.chkCotizaciones.UseVisualStyleBackColor = true;
            this.panel35.BackColor = System.Drawing.Color.Black;
            this.panel35.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel35.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.panel35.Location = new System.Drawing.Point(0, 20);
            this.panel35.Name = "panel35";
            this.panel35.Size = new System.Drawing.Size(527, 1);
            this.panel35.TabIndex = 0;
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
            this.groupBox1.Controls.Add(this.panel23);
            this.groupBox1.Controls.Add(this.panel29);
            this.groupBox1.Controls.Add(this.panel25);
            this.groupBox1.Controls.Add(this.panel27);
            this.groupBox1.Controls.Add(this.panel20);
            this.groupBox1.Controls.Add(this.panel3);
            this.groupBox1.Controls.Add(this.chkUsuariosBaja);
            this.groupBox1.Controls.Add(this.chkUsuariosModificar);
            this.groupBox1.Controls.Add(this.chkUsuariosAlta);
            this.groupBox1.Controls.Add(this.chkPermisoModificar);
            this.groupBox1.Controls.Add(this.panel14);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(539, 259);
            this.groupBox1.TabIndex = 64;
            this.groupBox1.TabStop = false;
            this.panel23.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
            this.panel23.Controls.Add(this.panel24);
            this.panel23.Controls.Add(this.chkDepartamentos);
            this.panel23.Location = new System.Drawing.Point(6, 139);
            this.panel23.Name = "panel23";
            this.panel23.Size = new System.Drawing.Size(527, 21);
            this.panel23.TabIndex = 65;
            this.panel24.BackColor = System.Drawing.Color.Black;
            this.panel24.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel24.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.panel24.Location = new System.Drawing.Point(0, 20);
            this.panel24.Name = "panel24";
            this.panel24.Size = new System.Drawing.Size(527, 1);
            this.panel24.TabIndex = 0;
            this.chkDepartamentos.AutoSize = true;
            this.chkDepartamentos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkDepartamentos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.chkDepartamentos.Location = new System.Drawing.Point(0, 0);
            this.chkDepartamentos.Name = "chkDepartamentos";
            this.chkDepartamentos.Size = new System.Drawing.Size(527, 21);
            this.chkDepartamentos.TabIndex = 59;
            this.chkDepartamentos.Text = "Departamentos";
            this.chkDepartamentos.UseVisualStyleBackColor = true;
            this.panel29.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
            this.panel29.Controls.Add(this.panel30);
            this.panel29.Controls.Add(this.chkEditarClas);
            this.panel29.Location = new System.Drawing.Point(6, 220);
            this.panel29.Name = "panel29";
            this.panel29.Size = new System.Drawing.Size(527, 21);
            this.panel29.TabIndex = 67;
            this.panel30.BackColor = System.Drawing.Color.Black;
            this.panel30.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel30.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.panel30.Location = new System.Drawing.Point(0, 20);
            this.panel30.Name = "panel30";
            this.panel30.Size = new System.Drawing.Size(527, 1);
            this.panel30.TabIndex = 0;
            this.chkEditarClas.AutoSize = true;
            this.chkEditarClas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkEditarClas.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.chkEditarClas.Location = new System.Drawing.Point(0, 0);
            this.chkEditarClas.Name = "chkEditarClas";
            this.chkEditarClas.Size = new System.Drawing.Size(527, 21);
            this.chkEditarClas.TabIndex = 60;
            this.chkEditarClas.Text = "Editar Clasificaciones";
            this.chkEditarClas.UseVisualStyleBackColor = true;
            this.panel25.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
            this.panel25.Controls.Add(this.panel26);
            this.panel25.Controls.Add(this.chkProductos);
            this.panel25.Location = new System.Drawing.Point(6, 193);
            this.panel25.Name = "panel25";
            this.panel25.Size = new System.Drawing.Size(527, 21);
            this.panel25.TabIndex = 66;
            this.panel26.BackColor = System.Drawing.Color.Black;
            this.panel26.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel26.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.panel26.Location = new System.Drawing.Point(0, 20);
            this.panel26.Name = "panel26";
            this.panel26.Size = new System.Drawing.Size(527, 1);
            this.panel26.TabIndex = 0;
            this.chkProductos.AutoSize = true;
            this.chkProductos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkProductos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.chkProductos.Location = new System.Drawing.Point(0, 0);
            this.chkProductos.Name = "chkProductos";
            this.chkProductos.Size = new System.Drawing.Size(527, 21);
            this.chkProductos.TabIndex = 60;
            this.chkProductos.Text = "Productos";
            this.chkProductos.UseVisualStyleBackColor = true;
            this.panel27.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
            this.panel27.Controls.Add(this.panel28);
            this.panel27.Controls.Add(this.chkProveedores);
            this.panel27.Location = new System.Drawing.Point(6, 166);
            this.panel27.Name = "panel27";
            this.panel27.Size = new System.Drawing.Size(527, 21);
            this.panel27.TabIndex = 66;
            this.panel28.BackColor = System.Drawing.Color.Black;
            this.panel28.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel28.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.panel28.Location = new System.Drawing.Point(0, 20);
            this.panel28.Name = "panel28";
            this.panel28.Size = new System.Drawing.Size(527, 1);
            this.panel28.TabIndex = 0;
            this.chkProveedores.AutoSize = true;
            this.chkProveedores.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkProveedores.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.chkProveedores.Location = new System.Drawing.Point(0, 0);
            this.chkProveedores.Name = "chkProveedores";
            this.chkProveedores.Size = new System.Drawing.Size(527, 21);
            this.chkProveedores.TabIndex = 60;
            this.chkProveedores.Text = "Proveedores";
            this.chkProveedores.UseVisualStyleBackColor = true;
            this.panel20.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
            this.panel20.BackColor = System.Drawing.Color.LightBlue;
            this.panel20.Controls.Add(this.label1);
            this.panel20.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.panel20.Location = new System.Drawing.Point(0, 0);
            this.panel20.Name = "panel20";
            this.panel20.Size = new System.Drawing.Size(539, 25);
            this.panel20.TabIndex = 63;
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 25);
            this.label1.TabIndex = 0;
            this.label1.Text = "Catálogos";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.panel3.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.panel21);
            this.panel3.Controls.Add(this.chkbUsuarios);
            this.panel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.panel3.Location = new System.Drawing.Point(6, 31);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(527, 21);
            this.panel3.TabIndex = 57;
            this.panel21.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.panel21.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel21.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.panel21.Location = new System.Drawing.Point(0, 20);
            this.panel21.Name = "panel21";
            this.panel21.Size = new System.Drawing.Size(527, 1);
            this.panel21.TabIndex = 58;
            this.chkbUsuarios.AutoSize = true;
            this.chkbUsuarios.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkbUsuarios.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.chkbUsuarios.Location = new System.Drawing.Point(0, 0);
            this.chkbUsuarios.Name = "chkbUsuarios";
            this.chkbUsuarios.Size = new System.Drawing.Size(527, 21);
            this.chkbUsuarios.TabIndex = 58;
            this.chkbUsuarios.Text = "Sucursales";
            this.chkbUsuarios.UseVisualStyleBackColor = true;
            this.chkUsuariosBaja.AutoSize = true;
            this.chkUsuariosBaja.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.chkUsuariosBaja.Location = new System.Drawing.Point(100, 58);
            this.chkUsuariosBaja.Name = "chkUsuariosBaja";
            this.chkUsuariosBaja.Size = new System.Drawing.Size(73, 21);
            this.chkUsuariosBaja.TabIndex = 21;
            this.chkUsuariosBaja.Text = "Eliminar";
            this.chkUsuariosBaja.UseVisualStyleBackColor = true;
            this.chkUsuariosModificar.AutoSize = true;
            this.chkUsuariosModificar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.chkUsuariosModificar.Location = new System.Drawing.Point(179, 58);
            this.chkUsuariosModificar.Name = "chkUsuariosModificar";
            this.chkUsuariosModificar.Size = new System.Drawing.Size(83, 21);
            this.chkUsuariosModificar.TabIndex = 22;
            this.chkUsuariosModificar.Text = "Modificar";
            this.chkUsuariosModificar.UseVisualStyleBackColor = true;
            this.chkUsuariosAlta.AutoSize = true;
            this.chkUsuariosAlta.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.chkUsuariosAlta.Location = new System.Drawing.Point(35, 58);
            this.chkUsuariosAlta.Name = "chkUsuariosAlta";
            this.chkUsuariosAlta.Size = new System.Drawing.Size(59, 21);
            this.chkUsuariosAlta.TabIndex = 20;
            this.chkUsuariosAlta.Text = "Crear";
            this.chkUsuariosAlta.UseVisualStyleBackColor = true;
            this.chkPermisoModificar.AutoSize = true;
            this.chkPermisoModificar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.chkPermisoModificar.Location = new System.Drawing.Point(35, 112);
            this.chkPermisoModificar.Name = "chkPermisoModificar";
            this.chkPermisoModificar.Size = new System.Drawing.Size(83, 21);
            this.chkPermisoModificar.TabIndex = 20;
            this.chkPermisoModificar.Text = "Modificar";
            this.chkPermisoModificar.UseVisualStyleBackColor = true;
            this.panel14.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
            this.panel14.BackColor = System.Drawing.Color.White;
            this.panel14.Controls.Add(this.panel22);
            this.panel14.Controls.Add(this.chkPermisosUsuario);
            this.panel14.Location = new System.Drawing.Point(6, 85);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(527, 21);
            this.panel14.TabIndex = 60;
            this.panel22.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.panel22.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel22.Location = new System.Drawing.Point(0, 20);
            this.panel22.Name = "panel22";
            this.panel22.Size = new System.Drawing.Size(527, 1);
            this.panel22.TabIndex = 61;
            this.chkPermisosUsuario.AutoSize = true;
            this.chkPermisosUsuario.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkPermisosUsuario.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.chkPermisosUsuario.Location = new System.Drawing.Point(0, 0);
            this.chkPermisosUsuario.Name = "chkPermisosUsuario";
            this.chkPermisosUsuario.Size = new System.Drawing.Size(527, 21);
            this.chkPermisosUsuario.TabIndex = 55;
            this.chkPermisosUsuario.Text = "Usuarios";
            this.chkPermisosUsuario.UseVisualStyleBackColor = true;
            this.tpOpcionesA.Controls.Add(this.groupBox2);
            this.tpOpcionesA.Controls.Add(this.groupBox4);
            this.tpOpcionesA.Location = new System.Drawing.Point(4, 26);
            this.tpOpcionesA.Name = "tpOpcionesA";
            this.tpOpcionesA.Size = new System.Drawing.Size(551, 564);
            this.tpOpcionesA.TabIndex = 2;
            this.tpOpcionesA.Text = "Otras Opciones";
            this.tpOpcionesA.UseVisualStyleBackColor = true;
            this.groupBox2.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
            this.groupBox2.Controls.Add(this.panel9);
            this.groupBox2.Controls.Add(this.panel1);
            this.groupBox2.Location = new System.Drawing.Point(6, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(539, 63);
            this.groupBox2.TabIndex = 70;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "groupBox2";
            this.panel9.BackColor = System.Drawing.Color.LightBlue;
            this.panel9.Controls.Add(this.label3);
            this.panel9.Location = new System.Drawing.Point(0, 0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(539, 25);
            this.panel9.TabIndex = 61;
            this.label3.Dock = System.Windows.Forms.DockStyle.Left;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(163, 25);
            this.label3.TabIndex = 1;
            this.label3.Text = "Movimientos";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.panel1.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
            this.panel1.Controls.Add(this.chkTipoCambio);
            this.panel1.Controls.Add(this.panel33);
            this.panel1.Location = new System.Drawing.Point(6, 31);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(527, 21);
            this.panel1.TabIndex = 69;
            this.panel33.BackColor = System.Drawing.Color.Black;
            this.panel33.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel33.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.panel33.Location = new System.Drawing.Point(0, 20);
            this.panel33.Name = "panel33";
            this.panel33.Size = new System.Drawing.Size(527, 1);
            this.panel33.TabIndex = 0;
            this.groupBox4.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
            this.groupBox4.Controls.Add(this.panel10);
            this.groupBox4.Controls.Add(this.panel47);
            this.groupBox4.Controls.Add(this.chkModificarPresProyClas);
            this.groupBox4.Controls.Add(this.panel45);
            this.groupBox4.Controls.Add(this.chkAgregarPresProyClas);
            this.groupBox4.Controls.Add(this.panel18);
            this.groupBox4.Controls.Add(this.panel15);
            this.groupBox4.Controls.Add(this.panel7);
            this.groupBox4.Controls.Add(this.chkModificarPresProy);
            this.groupBox4.Controls.Add(this.panel5);
            this.groupBox4.Controls.Add(this.chkAgregarPresProy);
            this.groupBox4.Controls.Add(this.panel4);
            this.groupBox4.Controls.Add(this.chkFirmaModificar);
            this.groupBox4.Controls.Add(this.chkModificarPres);
            this.groupBox4.Controls.Add(this.chkDescuentos);
            this.groupBox4.Controls.Add(this.chkAgregarPres);
            this.groupBox4.Controls.Add(this.chkMontosModificar);
            this.groupBox4.Controls.Add(this.chkModificarConfiguraciones);
            this.groupBox4.Controls.Add(this.chkRetenciones);
            this.groupBox4.Controls.Add(this.chkModCamExt);
            this.groupBox4.Controls.Add(this.chkImpuestos);
            this.groupBox4.Location = new System.Drawing.Point(6, 75);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(539, 384);
            this.groupBox4.TabIndex = 62;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "groupBox4";
            this.panel10.Controls.Add(this.chkbPresupuestoEjercido);
            this.panel10.Controls.Add(this.panel11);
            this.panel10.Location = new System.Drawing.Point(6, 355);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(527, 21);
            this.panel10.TabIndex = 78;
            this.chkbPresupuestoEjercido.AutoSize = true;
            this.chkbPresupuestoEjercido.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkbPresupuestoEjercido.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f);
            this.chkbPresupuestoEjercido.Location = new System.Drawing.Point(0, 0);
            this.chkbPresupuestoEjercido.Name = "chkbPresupuestoEjercido";
            this.chkbPresupuestoEjercido.Size = new System.Drawing.Size(527, 20);
            this.chkbPresupuestoEjercido.TabIndex = 69;
            this.chkbPresupuestoEjercido.Text = "Presupuesto comprometido sin solicitud";
            this.chkbPresupuestoEjercido.UseVisualStyleBackColor = true;
            this.panel11.BackColor = System.Drawing.Color.Black;
            this.panel11.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel11.Location = new System.Drawing.Point(0, 20);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(527, 1);
            this.panel11.TabIndex = 0;
            this.panel47.Controls.Add(this.chkPresupuestosProyClas);
            this.panel47.Controls.Add(this.panel48);
            this.panel47.Location = new System.Drawing.Point(6, 301);
            this.panel47.Name = "panel47";
            this.panel47.Size = new System.Drawing.Size(527, 21);
            this.panel47.TabIndex = 77;
            this.chkPresupuestosProyClas.AutoSize = true;
            this.chkPresupuestosProyClas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkPresupuestosProyClas.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f);
            this.chkPresupuestosProyClas.Location = new System.Drawing.Point(0, 0);
            this.chkPresupuestosProyClas.Name = "chkPresupuestosProyClas";
            this.chkPresupuestosProyClas.Size = new System.Drawing.Size(527, 20);
            this.chkPresupuestosProyClas.TabIndex = 69;
            this.chkPresupuestosProyClas.Text = "Presupuestos por proyecto y clasificación";
            this.chkPresupuestosProyClas.UseVisualStyleBackColor = true;
            this.chkPresupuestosProyClas.CheckedChanged += new System.EventHandler(chkPresupuestosProyClas_CheckedChanged);
            this.panel48.BackColor = System.Drawing.Color.Black;
            this.panel48.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel48.Location = new System.Drawing.Point(0, 20);
            this.panel48.Name = "panel48";
            this.panel48.Size = new System.Drawing.Size(527, 1);
            this.panel48.TabIndex = 0;
            this.chkModificarPresProyClas.AutoSize = true;
            this.chkModificarPresProyClas.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f);
            this.chkModificarPresProyClas.Location = new System.Drawing.Point(116, 328);
            this.chkModificarPresProyClas.Name = "chkModificarPresProyClas";
            this.chkModificarPresProyClas.Size = new System.Drawing.Size(83, 21);
            this.chkModificarPresProyClas.TabIndex = 76;
            this.chkModificarPresProyClas.Text = "Modificar";
            this.chkModificarPresProyClas.UseVisualStyleBackColor = true;
            this.chkModificarPresProyClas.CheckedChanged += new System.EventHandler(chkModificarPresProyClas_CheckedChanged);
            this.panel45.Controls.Add(this.panel46);
            this.panel45.Controls.Add(this.chkPresupuestosProy);
            this.panel45.Location = new System.Drawing.Point(6, 247);
            this.panel45.Name = "panel45";
            this.panel45.Size = new System.Drawing.Size(527, 21);
            this.panel45.TabIndex = 76;
            this.panel46.BackColor = System.Drawing.Color.Black;
            this.panel46.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel46.Location = new System.Drawing.Point(0, 20);
            this.panel46.Name = "panel46";
            this.panel46.Size = new System.Drawing.Size(527, 1);
            this.panel46.TabIndex = 0;
            this.chkPresupuestosProy.AutoSize = true;
            this.chkPresupuestosProy.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkPresupuestosProy.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f);
            this.chkPresupuestosProy.Location = new System.Drawing.Point(0, 0);
            this.chkPresupuestosProy.Name = "chkPresupuestosProy";
            this.chkPresupuestosProy.Size = new System.Drawing.Size(527, 21);
            this.chkPresupuestosProy.TabIndex = 69;
            this.chkPresupuestosProy.Text = "Presupuestos por proyecto";
            this.chkPresupuestosProy.UseVisualStyleBackColor = true;
            this.chkPresupuestosProy.CheckedChanged += new System.EventHandler(chkPresupuestosProy_CheckedChanged);
            this.chkAgregarPresProyClas.AutoSize = true;
            this.chkAgregarPresProyClas.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f);
            this.chkAgregarPresProyClas.Location = new System.Drawing.Point(35, 328);
            this.chkAgregarPresProyClas.Name = "chkAgregarPresProyClas";
            this.chkAgregarPresProyClas.Size = new System.Drawing.Size(75, 21);
            this.chkAgregarPresProyClas.TabIndex = 75;
            this.chkAgregarPresProyClas.Text = "Agregar";
            this.chkAgregarPresProyClas.UseVisualStyleBackColor = true;
            this.chkAgregarPresProyClas.CheckedChanged += new System.EventHandler(chkAgregarPresProyClas_CheckedChanged);
            this.panel18.Controls.Add(this.panel44);
            this.panel18.Controls.Add(this.chkPresupuestos);
            this.panel18.Location = new System.Drawing.Point(6, 193);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(527, 21);
            this.panel18.TabIndex = 75;
            this.panel44.BackColor = System.Drawing.Color.Black;
            this.panel44.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel44.ForeColor = System.Drawing.Color.Black;
            this.panel44.Location = new System.Drawing.Point(0, 20);
            this.panel44.Name = "panel44";
            this.panel44.Size = new System.Drawing.Size(527, 1);
            this.panel44.TabIndex = 0;
            this.chkPresupuestos.AutoSize = true;
            this.chkPresupuestos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkPresupuestos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f);
            this.chkPresupuestos.Location = new System.Drawing.Point(0, 0);
            this.chkPresupuestos.Name = "chkPresupuestos";
            this.chkPresupuestos.Size = new System.Drawing.Size(527, 21);
            this.chkPresupuestos.TabIndex = 69;
            this.chkPresupuestos.Text = "Presupuestos";
            this.chkPresupuestos.UseVisualStyleBackColor = true;
            this.chkPresupuestos.CheckedChanged += new System.EventHandler(chkPresupuestos_CheckedChanged);
            this.panel15.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
            this.panel15.Controls.Add(this.chkOtrosConfiguraciones);
            this.panel15.Controls.Add(this.panel16);
            this.panel15.Location = new System.Drawing.Point(6, 139);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(527, 21);
            this.panel15.TabIndex = 74;
            this.chkOtrosConfiguraciones.AutoSize = true;
            this.chkOtrosConfiguraciones.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkOtrosConfiguraciones.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f);
            this.chkOtrosConfiguraciones.Location = new System.Drawing.Point(0, 0);
            this.chkOtrosConfiguraciones.Name = "chkOtrosConfiguraciones";
            this.chkOtrosConfiguraciones.Size = new System.Drawing.Size(527, 20);
            this.chkOtrosConfiguraciones.TabIndex = 68;
            this.chkOtrosConfiguraciones.Text = "Configuraciones, impuestos, retenciones, descuentos y camb. ext.";
            this.chkOtrosConfiguraciones.UseVisualStyleBackColor = true;
            this.chkOtrosConfiguraciones.CheckedChanged += new System.EventHandler(chkOtrosConfiguraciones_CheckedChanged);
            this.panel16.BackColor = System.Drawing.Color.Black;
            this.panel16.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel16.Location = new System.Drawing.Point(0, 20);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(527, 1);
            this.panel16.TabIndex = 0;
            this.panel7.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
            this.panel7.Controls.Add(this.panel8);
            this.panel7.Controls.Add(this.chkMontos);
            this.panel7.Location = new System.Drawing.Point(6, 85);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(527, 21);
            this.panel7.TabIndex = 66;
            this.panel8.BackColor = System.Drawing.Color.Black;
            this.panel8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel8.Location = new System.Drawing.Point(0, 20);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(527, 1);
            this.panel8.TabIndex = 0;
            this.chkMontos.AutoSize = true;
            this.chkMontos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkMontos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f);
            this.chkMontos.Location = new System.Drawing.Point(0, 0);
            this.chkMontos.Name = "chkMontos";
            this.chkMontos.Size = new System.Drawing.Size(527, 21);
            this.chkMontos.TabIndex = 65;
            this.chkMontos.Text = "Montos e importes (no precios unitarios)";
            this.chkMontos.UseVisualStyleBackColor = true;
            this.chkModificarPresProy.AutoSize = true;
            this.chkModificarPresProy.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f);
            this.chkModificarPresProy.Location = new System.Drawing.Point(116, 274);
            this.chkModificarPresProy.Name = "chkModificarPresProy";
            this.chkModificarPresProy.Size = new System.Drawing.Size(83, 21);
            this.chkModificarPresProy.TabIndex = 72;
            this.chkModificarPresProy.Text = "Modificar";
            this.chkModificarPresProy.UseVisualStyleBackColor = true;
            this.chkModificarPresProy.CheckedChanged += new System.EventHandler(chkModificarPresProy_CheckedChanged);
            this.panel5.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
            this.panel5.Controls.Add(this.chkFirmas);
            this.panel5.Controls.Add(this.panel6);
            this.panel5.Location = new System.Drawing.Point(6, 31);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(527, 21);
            this.panel5.TabIndex = 65;
            this.chkFirmas.AutoSize = true;
            this.chkFirmas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkFirmas.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f);
            this.chkFirmas.Location = new System.Drawing.Point(0, 0);
            this.chkFirmas.Name = "chkFirmas";
            this.chkFirmas.Size = new System.Drawing.Size(527, 20);
            this.chkFirmas.TabIndex = 64;
            this.chkFirmas.Text = "Personalizar autorizaciones cotización";
            this.chkFirmas.UseVisualStyleBackColor = true;
            this.panel6.BackColor = System.Drawing.Color.Black;
            this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel6.Location = new System.Drawing.Point(0, 20);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(527, 1);
            this.panel6.TabIndex = 0;
            this.chkAgregarPresProy.AutoSize = true;
            this.chkAgregarPresProy.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f);
            this.chkAgregarPresProy.Location = new System.Drawing.Point(35, 274);
            this.chkAgregarPresProy.Name = "chkAgregarPresProy";
            this.chkAgregarPresProy.Size = new System.Drawing.Size(75, 21);
            this.chkAgregarPresProy.TabIndex = 71;
            this.chkAgregarPresProy.Text = "Agregar";
            this.chkAgregarPresProy.UseVisualStyleBackColor = true;
            this.chkAgregarPresProy.CheckedChanged += new System.EventHandler(chkAgregarPresProy_CheckedChanged);
            this.panel4.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
            this.panel4.BackColor = System.Drawing.Color.LightBlue;
            this.panel4.Controls.Add(this.label4);
            this.panel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(539, 25);
            this.panel4.TabIndex = 64;
            this.label4.Dock = System.Windows.Forms.DockStyle.Left;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(163, 25);
            this.label4.TabIndex = 0;
            this.label4.Text = "Cotizaciones";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkModificarPres.AutoSize = true;
            this.chkModificarPres.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f);
            this.chkModificarPres.Location = new System.Drawing.Point(116, 220);
            this.chkModificarPres.Name = "chkModificarPres";
            this.chkModificarPres.Size = new System.Drawing.Size(83, 21);
            this.chkModificarPres.TabIndex = 69;
            this.chkModificarPres.Text = "Modificar";
            this.chkModificarPres.UseVisualStyleBackColor = true;
            this.chkModificarPres.CheckedChanged += new System.EventHandler(chkModificar_CheckedChanged);
            this.chkDescuentos.AutoSize = true;
            this.chkDescuentos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f);
            this.chkDescuentos.Location = new System.Drawing.Point(440, 166);
            this.chkDescuentos.Name = "chkDescuentos";
            this.chkDescuentos.Size = new System.Drawing.Size(94, 21);
            this.chkDescuentos.TabIndex = 73;
            this.chkDescuentos.Text = "Descuentos";
            this.chkDescuentos.UseVisualStyleBackColor = true;
            this.chkDescuentos.CheckedChanged += new System.EventHandler(chkDescuentos_CheckedChanged);
            this.chkAgregarPres.AutoSize = true;
            this.chkAgregarPres.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f);
            this.chkAgregarPres.Location = new System.Drawing.Point(35, 220);
            this.chkAgregarPres.Name = "chkAgregarPres";
            this.chkAgregarPres.Size = new System.Drawing.Size(75, 21);
            this.chkAgregarPres.TabIndex = 68;
            this.chkAgregarPres.Text = "Agregar";
            this.chkAgregarPres.UseVisualStyleBackColor = true;
            this.chkAgregarPres.CheckedChanged += new System.EventHandler(chkAgregar_CheckedChanged);
            this.chkRetenciones.AutoSize = true;
            this.chkRetenciones.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f);
            this.chkRetenciones.Location = new System.Drawing.Point(337, 166);
            this.chkRetenciones.Name = "chkRetenciones";
            this.chkRetenciones.Size = new System.Drawing.Size(97, 21);
            this.chkRetenciones.TabIndex = 72;
            this.chkRetenciones.Text = "Retenciones";
            this.chkRetenciones.UseVisualStyleBackColor = true;
            this.chkRetenciones.CheckedChanged += new System.EventHandler(chkRetenciones_CheckedChanged);
            this.chkModCamExt.AutoSize = true;
            this.chkModCamExt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f);
            this.chkModCamExt.Location = new System.Drawing.Point(124, 166);
            this.chkModCamExt.Name = "chkModCamExt";
            this.chkModCamExt.Size = new System.Drawing.Size(114, 21);
            this.chkModCamExt.TabIndex = 70;
            this.chkModCamExt.Text = "Cambios Externos";
            this.chkModCamExt.UseVisualStyleBackColor = true;
            this.chkModCamExt.CheckedChanged += new System.EventHandler(chkModCamExt_CheckedChanged);
            this.chkImpuestos.AutoSize = true;
            this.chkImpuestos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f);
            this.chkImpuestos.Location = new System.Drawing.Point(244, 166);
            this.chkImpuestos.Name = "chkImpuestos";
            this.chkImpuestos.Size = new System.Drawing.Size(87, 21);
            this.chkImpuestos.TabIndex = 71;
            this.chkImpuestos.Text = "Impuestos";
            this.chkImpuestos.UseVisualStyleBackColor = true;
            this.chkImpuestos.CheckedChanged += new System.EventHandler(chkImpuestos_CheckedChanged);
            this.chkFecha.AutoSize = true;
            this.chkFecha.Location = new System.Drawing.Point(90, 310);
            this.chkFecha.Name = "chkFecha";
            this.chkFecha.Size = new System.Drawing.Size(80, 17);
            this.chkFecha.TabIndex = 68;
            this.chkFecha.Text = "Modificar ";
            this.chkFecha.UseVisualStyleBackColor = true;
            this.chkFecha.Visible = false;
            this.toolStrip1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
            {
                this.tspBarraUsuariosPermisos,
                this.tsbCancelar,
                this.tsbAceptar
            });
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(582, 28);
            this.toolStrip1.TabIndex = 60;
            this.toolStrip1.Text = "toolStrip1";
            this.tspBarraUsuariosPermisos.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.tspBarraUsuariosPermisos.Image = Sistema_Presupuesto.Properties.Resources.PermisosL;
            this.tspBarraUsuariosPermisos.Name = "tspBarraUsuariosPermisos";
            this.tspBarraUsuariosPermisos.Size = new System.Drawing.Size(154, 25);
            this.tspBarraUsuariosPermisos.Text = "Permisos Usuarios";
            this.tsbCancelar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbCancelar.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.tsbCancelar.Image = Sistema_Presupuesto.Properties.Resources.cancelar;
            this.tsbCancelar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCancelar.Name = "tsbCancelar";
            this.tsbCancelar.Size = new System.Drawing.Size(90, 25);
            this.tsbCancelar.Text = "Cancelar";
            this.tsbCancelar.Click += new System.EventHandler(tsbCancelar_Click);
            this.tsbAceptar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbAceptar.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.tsbAceptar.Image = Sistema_Presupuesto.Properties.Resources.aceptar;
            this.tsbAceptar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAceptar.Name = "tsbAceptar";
            this.tsbAceptar.Size = new System.Drawing.Size(83, 25);
            this.tsbAceptar.Text = "Aceptar";
            this.tsbAceptar.Click += new System.EventHandler(tsbAceptar_Click);
            this.panel2.Controls.Add(this.chkCuentas);
            this.panel2.Controls.Add(this.chkFecha);
            this.panel2.Controls.Add(this.gbSegmento);
            this.panel2.Controls.Add(this.chkSegmento);
            this.panel2.Controls.Add(this.gbMovimientos);
            this.panel2.Controls.Add(this.chkModificarFecha);
            this.panel2.Controls.Add(this.lblSegmento);
            this.panel2.Controls.Add(this.lblCuentas);
            this.panel2.Controls.Add(this.chkSincronizar);
            this.panel2.Location = new System.Drawing.Point(702, 64);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(163, 75);
            this.panel2.TabIndex = 61;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            base.ClientSize = new System.Drawing.Size(582, 648);
            base.Controls.Add(this.panel2);
            base.Controls.Add(this.toolStrip1);
            base.Controls.Add(this.tbUsuariosPermisos);
            base.Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.Name = "frmPermisos";
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmPermisos";
            base.Load += new System.EventHandler(frmPermisos_Load);
            this.gbMovimientos.ResumeLayout(false);
            this.gbMovimientos.PerformLayout();
            this.gbSegmento.ResumeLayout(false);
            this.gbSegmento.PerformLayout();
            this.tbUsuariosPermisos.ResumeLayout(false);
            this.tpCatalogos.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.panel40.ResumeLayout(false);
            this.panel40.PerformLayout();
            this.panel42.ResumeLayout(false);
            this.panel42.PerformLayout();
            this.panel38.ResumeLayout(false);
            this.panel38.PerformLayout();
            this.panel36.ResumeLayout(false);
            this.panel36.PerformLayout();
            this.pl.ResumeLayout(false);
            this.panel31.ResumeLayout(false);
            this.panel31.PerformLayout();
            this.panel34.ResumeLayout(false);
            this.panel34.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel23.ResumeLayout(false);
            this.panel23.PerformLayout();
            this.panel29.ResumeLayout(false);
            this.panel29.PerformLayout();
            this.panel25.ResumeLayout(false);
            this.panel25.PerformLayout();
            this.panel27.ResumeLayout(false);
            this.panel27.PerformLayout();
            this.panel20.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.tpOpcionesA.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panel47.ResumeLayout(false);
            this.panel47.PerformLayout();
            this.panel45.ResumeLayout(false);
            this.panel45.PerformLayout();
            this.panel18.ResumeLayout(false);
            this.panel18.PerformLayout();
            this.panel15.ResumeLayout(false);
            this.panel15.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
