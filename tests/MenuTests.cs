using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static Sistema_Presupuesto.Tests.Reflexion;

namespace Sistema_Presupuesto.Tests
{
    // The main menu (frmMenuPrincipal) opened as the login opens it, its tabs on rows entered here, their filters,
    // refresh and menu items; then the document queries (frmConsultaSolicitudes) and the mass printing.
    public class MenuTests : IDisposable
    {
        const int IdUsuario = 1;
        const string FormatoFecha = "yyyy/MM/dd";

        public MenuTests()
        {
            // forms closed by earlier tests: their closing is handled before this test opens others
            Entorno.AtenderCierres();
            Datos.Sembrar();
        }

        public void Dispose()
        {
            foreach (Form forma in Application.OpenForms.Cast<Form>().Concat(vistas).ToArray())
                if (!forma.IsDisposed)
                    forma.Dispose();
            // their closing is handled here, not inside the next test's dialog
            Entorno.AtenderCierres();
        }

        // Forms that the handlers show as dialogs and never dispose: disposed here, while the display is still there.
        readonly List<Form> vistas = new List<Form>();

        Func<Form, bool> Anotar(Func<Form, bool> atender) => f =>
        {
            if (!vistas.Contains(f)) vistas.Add(f);
            return atender(f);
        };

        // As frmAccesoSistema.btnAceptar_Click opens it, with the totals shown and automatic refresh (Aviso={1}, Refresh={1}).
        static frmMenuPrincipal AbrirMenu()
        {
            string titulo;
            using (var conexion = Entorno.Conexion())
                titulo = new clsFunciones().getSelectQueryString("Empresas", "Empresa", "", conexion);
            var conexionSQL = new clsFuncionesConexionSQL();
            conexionSQL.setParametrosConexionSistema(Entorno.Servidor, Entorno.Usuario, Entorno.Clave, Entorno.Usuario, Entorno.Clave, Entorno.Usuario, Entorno.Clave, true, true);
            conexionSQL.setParametrosConexionEmpresa(Entorno.Empresa, Entorno.Empresa);
            var menu = new frmMenuPrincipal(IdUsuario, FormatoFecha, Entorno.Empresa, "", titulo, conexionSQL.getRefresh(), conexionSQL.getAviso());
            menu.setDatosUsuario("ana", IdUsuario);
            menu.Show();
            Application.DoEvents();
            return menu;
        }

        static void SinMensajes(Dialogos dialogos) => Assert.True(dialogos.Mensajes.Count == 0, string.Join("\n----\n", dialogos.Mensajes));


        static object Llamar(object o, string metodo, params object[] args) =>
            o.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, args);

        static string[] Visibles(DataGridView dgv, string columna) =>
            dgv.Rows.Cast<DataGridViewRow>().Where(r => r.Visible).Select(r => r.Cells[columna].Value.ToString()).ToArray();

        // Ticks (or clicks) a filter check box as the user does: its state changes, then its Click handler runs.
        static void Marcar(frmMenuPrincipal menu, string casilla, bool valor, string manejador = null)
        {
            Campo<CheckBox>(menu, casilla).Checked = valor;
            if (manejador != null)
                Llamar(menu, manejador, null, EventArgs.Empty);
        }

        // Double-clicks a row and returns the form that the handler opened (closed at once) and the texts shown.
        T DobleClic<T>(frmMenuPrincipal menu, string grid, string manejador, int fila, out List<string> mensajes) where T : Form
        {
            var dgv = Campo<DataGridView>(menu, grid);
            dgv.CurrentCell = dgv.Rows[fila].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            T abierto = null;
            using (var dialogos = new Dialogos(DialogResult.OK, Anotar(f => { if (f is T t) { abierto = t; return Mostrada(t) && Application.OpenForms.Cast<Form>().Last() == t; } return false; })))
            {
                // an error in the document's own Load is that form's matter: as on Windows, it is reported and the form stays
                ThreadExceptionEventHandler error = (s, e) => dialogos.Mensajes.Add(e.Exception.Message);
                Application.ThreadException += error;
                try { Llamar(menu, manejador, dgv, new DataGridViewCellEventArgs(dgv.CurrentCell.ColumnIndex, fila)); }
                finally { Application.ThreadException -= error; }
                mensajes = dialogos.Mensajes;
            }
            Assert.True(abierto != null, typeof(T).Name + " no se abrió: " + string.Join(" | ", mensajes));
            return abierto;
        }

        // Whether the form has finished its Load and is on screen (Mono's Form keeps it in shown_raised).
        static bool Mostrada(Form forma) =>
            (bool?)typeof(Form).GetField("shown_raised", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(forma) ?? forma.Visible;

        [Fact]
        public void Job09_SolicitudesEnAutorizacionMisSolicitudesYAbrirUna()
        {
            using (var dialogos = new Dialogos())
            {
                var menu = AbrirMenu();
                SinMensajes(dialogos);
                var dgv = Campo<DataGridView>(menu, "dgvSolicitudes");
                Assert.Equal(new[] { "3", "2", "1" }, Visibles(dgv, "cSolicitudS"));
                Assert.Equal("3", Campo<Label>(menu, "lblCantidadSolicitudes").Text);
                Marcar(menu, "chkMisSol", true);
                Assert.Equal(new[] { "3", "1" }, Visibles(dgv, "cSolicitudS"));
                Marcar(menu, "chkMisSol", false);
                Assert.Equal(3, Visibles(dgv, "cSolicitudS").Length);
                var solicitud = DobleClic<frmSolicitud>(menu, "dgvSolicitudes", "dgvSolicitudes_CellDoubleClick", 1, out _);
                Assert.Equal("2", solicitud.solicitudConsultar);
                Assert.Equal("2", solicitud.usuarioCreoSolicitud);
            }
        }

        [Fact]
        public void Job10_SolicitudesAutorizadasPorCotizarMisSolicitudesYAbrirUna()
        {
            using (var dialogos = new Dialogos())
            {
                var menu = AbrirMenu();
                SinMensajes(dialogos);
                var dgv = Campo<DataGridView>(menu, "dgvSolicitudesAutorizadas");
                Assert.Equal(new[] { "2", "1" }, Visibles(dgv, "cSolicitudA"));
                dgv.CurrentCell = dgv.Rows[1].Cells["cSolicitudA"]; // on one of her own rows (Mono cannot hide the row at the binding position)
                Marcar(menu, "chkMisSolAut", true);
                Assert.Equal(new[] { "1" }, Visibles(dgv, "cSolicitudA"));
                Marcar(menu, "chkMisSolAut", false);
                var cotizar = DobleClic<frmCotizar>(menu, "dgvSolicitudesAutorizadas", "dgvSolicitudesAutorizadas_CellDoubleClick", 0, out _);
                Assert.Equal(2, cotizar.idSolicitud);
            }
        }

        [Fact]
        public void Job11_CotizacionesCapturadasSusFiltrosYAbrirUna()
        {
            using (var dialogos = new Dialogos())
            {
                var menu = AbrirMenu();
                SinMensajes(dialogos);
                var dgv = Campo<DataGridView>(menu, "dgvCotizacionesCapturadas");
                Assert.True(Campo<RadioButton>(menu, "rbSinOrdenCompraCC").Checked);
                Assert.Equal(new[] { "3", "2", "1" }, Visibles(dgv, "cIDCotizacion"));
                Marcar(menu, "chkbSinCapturaCC", true, "chkbSinCapturaCC_Click");
                Assert.Equal(new[] { "1" }, Visibles(dgv, "cIDCotizacion"));
                Marcar(menu, "chkbConParcialesCC", true, "chkbConParcialesCC_Click");
                Assert.False(Campo<CheckBox>(menu, "chkbSinCapturaCC").Checked);
                Assert.Equal(new[] { "2" }, Visibles(dgv, "cIDCotizacion"));
                Marcar(menu, "chkbConParcialesCC", false, "chkbConParcialesCC_Click");
                Marcar(menu, "chkbMisCotizacionesCapturadas", true, "chkbMisCotizacionesCapturadas_Click");
                Assert.Equal(new[] { "3", "1" }, Visibles(dgv, "cIDCotizacion"));
                Marcar(menu, "chkbMisCotizacionesCapturadas", false, "chkbMisCotizacionesCapturadas_Click");
                SinMensajes(dialogos);
                var captura = DobleClic<frmCapturaCotizacion>(menu, "dgvCotizacionesCapturadas", "dgvCotizacionesCapturadas_CellDoubleClick", 1, out _);
                Assert.Equal(2, captura.idCotizacion);
            }
        }

        [Fact]
        public void Job12_OrdenesPorAutorizarMisOrdenesYAbrirUna()
        {
            using (var dialogos = new Dialogos())
            {
                var menu = AbrirMenu();
                SinMensajes(dialogos);
                var dgv = Campo<DataGridView>(menu, "dgvOrdenesCompraPorAutorizar");
                // the main user sees the authorized OCs of the users he authorizes, from his amount up
                Assert.Equal(new[] { "2", "1" }, Visibles(dgv, "No_OC"));
                Marcar(menu, "chkMisOCPorAut", true);
                Assert.Equal(new[] { "2" }, Visibles(dgv, "No_OC"));
                Marcar(menu, "chkMisOCPorAut", false);
                var orden = DobleClic<frmOrdenCompra>(menu, "dgvOrdenesCompraPorAutorizar", "dgvOrdenesCompraPorAutorizar_CellDoubleClick", 1, out _);
                Assert.Equal("Solo Uno", orden.modoInicio);   // the window loads the chosen order in this mode
                Assert.Equal(1, Campo<int>(orden, "idOrdenCompra"));
            }
        }

        // "Mis montos": the counts of the department's priced requests and of the OCs in process of the users it lists
        // (dbo.Split of Con_usuarios) bound the amounts of the OCs to authorize that stay on screen.
        [Fact]
        public void Job12_MisMontosDejaLasOrdenesEntreLosDosConteos()
        {
            Entorno.Ejecutar(@"UPDATE To_Usuarios_Autorizados SET Montos = 0 WHERE ID_UsuarioAutoriza = 1;
INSERT INTO To_Autorizacion_OrdenCompra (Estatus_OC, Monto_Total_Total, ID_Usuario, ID_UsuarioAutorizado, ID_Proyecto) VALUES ('Autorizada', 2, 2, 2, 1);
INSERT INTO tblMaestro_obra (cod_Obra) VALUES ('OB-MM'); INSERT INTO tblProyecto (Id_proyecto, Pro_descripcion, Cod_Moza) VALUES (90, 'Mis montos', 'OB-MM');
INSERT INTO tblVista_solicitantes (Con_usuario) VALUES (1); INSERT INTO tblCONT_preciosolicitado (Con_estadopresol) VALUES ('CO'); INSERT INTO tblAdmin_listaPioridad (Pp_clavePrioridad) VALUES (90);
INSERT INTO tblCONT_Almacenes (Con_codigoAlmacen, Con_codigoAlmacenPrin) VALUES ('A-MM', 'AP-MM'); INSERT INTO tblCONT_AlmacenesPrincipales (Con_codigoAlmacenPrin, Con_nombreAlmacen) VALUES ('AP-MM', 'Central');
INSERT INTO tblCONT_EspecificacionImpresionPDF (Con_codigoAlmacen, Con_descripcion) VALUES ('A-MM', 'PDF'); INSERT INTO tblPlan_Sistema (Cod_sistema) VALUES ('S-MM'); INSERT INTO tblCONT_estadosProv (Con_estado, Con_descEstado) VALUES ('E-MM', 'Estado');
INSERT INTO M_ADQ_SOLICITUDC (Id_solicitante, Id_proyecto, Id_paquete, Cod_departamento, Con_tiposol, Con_estado, Con_preciosol, Con_estpreciosol, Con_subAlmacen, Con_sistemaOrigen, Con_ordenpresupuesto) VALUES (1, 90, 1, 10, 'MAT', 'B', 'SI', 'CO', 'A-MM', 'S-MM', 'E-MM');
DECLARE @id int = @@IDENTITY;
INSERT INTO M_ADQ_SOLICITUDD (Id_solicitud, Id_conprioridad, Con_estpreciosol) VALUES (@id, 90, 'CO'); INSERT INTO M_ADQ_StockAlmC (Con_Obra, Con_responsable) VALUES (CONVERT(varchar(20), @id), 'S-MM');
INSERT INTO tblProveedor (Pro_IdProveedor) VALUES ('PR-MM'); INSERT INTO tblCONT_TipoMoneda (Id_monedas) VALUES (90); INSERT INTO tblCONT_TipoPagoEstatus (Con_estadoPago) VALUES ('P-MM');
INSERT INTO M_ADQ_OrdenCompraC (Con_folioOC, Pro_IdProveedor, Id_monedas, Id_proyecto, Id_tipoPago, Con_sistemaOrigen, Con_usuario, Con_estadoPago) VALUES ('OC-MM1', 'PR-MM', 90, 90, 'MAT', 'S-MM', 1, 'P-MM');
INSERT INTO M_ADQ_OrdenCompraC (Con_folioOC, Pro_IdProveedor, Id_monedas, Id_proyecto, Id_tipoPago, Con_sistemaOrigen, Con_usuario, Con_estadoPago) VALUES ('OC-MM2', 'PR-MM', 90, 90, 'MAT', 'S-MM', 2, 'P-MM');
INSERT INTO M_ADQ_OrdenCompraD (Con_folioOC, Con_surtirOC) VALUES ('OC-MM1', 3); INSERT INTO M_ADQ_OrdenCompraD (Con_folioOC, Con_surtirOC) VALUES ('OC-MM2', 1);");
            try
            {
                using (var dialogos = new Dialogos())
                {
                    var menu = AbrirMenu();
                    var dgv = Campo<DataGridView>(menu, "dgvOrdenesCompraPorAutorizar");
                    Assert.Equal(4, Visibles(dgv, "TOTAL").Length);
                    Marcar(menu, "chkbMisMontos", true, "chkbMisMontos_Click");
                    // one request and two OCs: only the OC of 2 stays
                    Assert.Equal(new[] { 2m }, Visibles(dgv, "TOTAL").Select(decimal.Parse).ToArray());
                    Marcar(menu, "chkbMisMontos", false, "chkbMisMontos_Click");
                    Assert.Equal(4, Visibles(dgv, "TOTAL").Length);
                    SinMensajes(dialogos);
                }
            }
            finally
            {
                Entorno.Ejecutar(@"UPDATE To_Usuarios_Autorizados SET Montos = 1000 WHERE ID_UsuarioAutoriza = 1; DELETE FROM To_Autorizacion_OrdenCompra WHERE Monto_Total_Total = 2;
DELETE FROM M_ADQ_SOLICITUDD WHERE Id_solicitud IN (SELECT Id_solicitud FROM M_ADQ_SOLICITUDC WHERE Id_proyecto = 90); DELETE FROM M_ADQ_SOLICITUDC WHERE Id_proyecto = 90; DELETE FROM tblProyecto WHERE Id_proyecto = 90;
DELETE FROM M_ADQ_OrdenCompraD WHERE Con_folioOC LIKE 'OC-MM%'; DELETE FROM M_ADQ_OrdenCompraC WHERE Con_folioOC LIKE 'OC-MM%'");
            }
        }

        [Fact]
        public void Job13_OrdenesAutorizadasSusFiltrosMasDocumentosYAbrirUna()
        {
            Entorno.Ejecutar("UPDATE GralParametros SET Refrescar = '300000/1/5' WHERE Cb_id = 1");
            try
            {
                using (var dialogos = new Dialogos())
                {
                    var menu = AbrirMenu();
                    SinMensajes(dialogos);
                    var dgv = Campo<DataGridView>(menu, "dgvOrdenesAutorizadas");
                    Assert.Equal(new[] { "OC-002", "OC-004", "OC-001", "OC-003" }, Visibles(dgv, "No_OC"));
                    Marcar(menu, "chkFSurtidos", true);
                    Assert.Equal(new[] { "OC-001" }, Visibles(dgv, "No_OC"));
                    Marcar(menu, "chkFParciales", true);
                    Assert.Equal(new[] { "OC-002", "OC-001" }, Visibles(dgv, "No_OC"));
                    Marcar(menu, "chkFTodos", true);
                    Marcar(menu, "chkFNoSurtidos", true);
                    Assert.Equal(new[] { "OC-003" }, Visibles(dgv, "No_OC"));
                    Marcar(menu, "chkConformidad", true);
                    Marcar(menu, "chkFNoSurtidos", false);
                    Assert.Equal(new[] { "OC-004" }, Visibles(dgv, "No_OC"));
                    Marcar(menu, "chkConformidad", false);
                    Assert.True(Campo<CheckBox>(menu, "chkFTodos").Checked);
                    Assert.Equal(4, Visibles(dgv, "No_OC").Length);
                    Marcar(menu, "chkOCAut", true);
                    Assert.Equal(new[] { "OC-004", "OC-001", "OC-003" }, Visibles(dgv, "No_OC"));
                    Marcar(menu, "chkOCAut", false);
                    Marcar(menu, "chkPedCot", true, "chkPedCot_Click");
                    Assert.Equal(new[] { "OC-002", "OC-004" }, Visibles(dgv, "No_OC"));
                    Marcar(menu, "chkPedCot", false, "chkPedCot_Click");
                    Llamar(menu, "tsmiMasDocumentos_Click", null, EventArgs.Empty);
                    Assert.Equal(new[] { "OC-002", "OC-004", "OC-001", "OC-003", "OC-006" }, Visibles(dgv, "No_OC"));
                    SinMensajes(dialogos);
                    var orden = DobleClic<frmOrdenCompra>(menu, "dgvOrdenesAutorizadas", "dgvOrdenesAutorizadas_CellDoubleClick", 2, out _);
                    Assert.Equal("INICIO-CAPTURA-COTIZACION", orden.modoInicio);
                    Assert.Equal(1, Campo<int>(orden, "idOrdenCompra"));
                }
            }
            finally
            {
                Entorno.Ejecutar("UPDATE GralParametros SET Refrescar = '300000/0/0' WHERE Cb_id = 1");
            }
        }

        [Fact]
        public void Job14_RefrescoOcultarMaximizarFiltroPorProyectoYBuscarSolicitud()
        {
            try
            {
                using (var dialogos = new Dialogos(DialogResult.OK, Anotar(ElegirProyectoOBuscar)))
                {
                    var menu = AbrirMenu();
                    var solAut = Campo<DataGridView>(menu, "dgvSolicitudesAutorizadas");
                    var cotizaciones = Campo<DataGridView>(menu, "dgvCotizacionesCapturadas");
                    var porAutorizar = Campo<DataGridView>(menu, "dgvOrdenesCompraPorAutorizar");
                    var solicitudes = Campo<DataGridView>(menu, "dgvSolicitudes");
                    var autorizadas = Campo<DataGridView>(menu, "dgvOrdenesAutorizadas");
                    Assert.Equal(2, solAut.Rows.Count);
                    Entorno.Ejecutar("INSERT INTO MSP_PRESUPUESTO_EJERCIDO (usr_id, pry_id, mst_id, Departamento, EMPRESA, PresupuestoPeriodo, Ppto_Disponible, estatus) VALUES (2, 1, 10, 'Compras', 'E1', '2026', 700, 'AUTORIZADO');"
                        + "INSERT INTO cpcoti (ccidprov, idsolicitud, Cpcreaop, Ccote1reng, Cpcopotliber, CPCOVigPres) VALUES (2, 1, 2, 'C5', 1, GETDATE());");
                    // the timer refreshes every tab; F5 the tab on screen
                    Llamar(menu, "Refrescar_Tick", null, EventArgs.Empty);
                    Assert.Equal(3, solAut.Rows.Count);
                    Assert.Equal(4, cotizaciones.Rows.Count);
                    Entorno.Ejecutar("INSERT INTO To_Autorizacion_OrdenCompra (Estatus_OC, Monto_Total_Total, ID_Usuario, ID_UsuarioAutorizado, ID_Proyecto) VALUES ('Autorizada', 2500, 2, 2, 1)");
                    menu.lblCantidadSA.SelectedIndex = 3;
                    Llamar(menu, "ProcessCmdKey", new Message(), Keys.F5);
                    Assert.Equal(3, porAutorizar.Rows.Count);
                    // hide and show the totals, maximize and restore the panel
                    Llamar(menu, "tsmiOcultar_Click", null, EventArgs.Empty);
                    Assert.False(menu.lblCantidadSA.Visible);
                    Llamar(menu, "tsmiOcultar_Click", null, EventArgs.Empty);
                    Assert.True(menu.lblCantidadSA.Visible);
                    Assert.Equal(3, solAut.Rows.Count);
                    Llamar(menu, "tsmiMaxMin_Click", null, EventArgs.Empty);
                    Assert.Equal(DockStyle.Right, menu.lblCantidadSA.Dock);
                    Llamar(menu, "tsmiMaxMin_Click", null, EventArgs.Empty);
                    Assert.Equal(DockStyle.Fill, menu.lblCantidadSA.Dock);
                    // every tab filtered by the project chosen in frmConsultaPaginado (the user on a row of that project:
                    // Mono cannot hide the row at the binding position)
                    foreach (var dgv in new[] { solicitudes, solAut, cotizaciones, porAutorizar, autorizadas })
                        dgv.CurrentCell = dgv.Rows.Cast<DataGridViewRow>().Last(r => Proyecto(r) == "1").Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                    Llamar(menu, "tsmiFilProyectos_Click", null, EventArgs.Empty);
                    foreach (var dgv in new[] { solicitudes, solAut, cotizaciones, porAutorizar, autorizadas })
                    {
                        var visibles = dgv.Rows.Cast<DataGridViewRow>().Where(r => r.Visible).ToList();
                        Assert.NotEmpty(visibles);
                        Assert.All(visibles, r => Assert.Equal("1", Proyecto(r)));
                        Assert.True(visibles.Count < dgv.Rows.Count);
                    }
                    Assert.False(Campo<CheckBox>(menu, "chkMisSolAut").Enabled);
                    // F6 looks a request up by its text
                    Llamar(menu, "ProcessCmdKey", new Message(), Keys.F6);
                    string acero;   // the folio of the menu's own request (other tests' documents share the table)
                    using (var conexion = Entorno.Conexion())
                        acero = new System.Data.SqlClient.SqlCommand("SELECT MAX(IDDocumento) FROM Documento WHERE IDTipoDoc = 3 AND Comentario = 'Acero estructural'", conexion).ExecuteScalar().ToString();
                    Assert.Equal(new[] { acero }, encontradas);
                    SinMensajes(dialogos);
                }
            }
            finally
            {
                Entorno.Ejecutar("DELETE FROM MSP_PRESUPUESTO_EJERCIDO WHERE Ppto_Disponible = 700; DELETE FROM cpcoti WHERE Ccote1reng = 'C5'; DELETE FROM To_Autorizacion_OrdenCompra WHERE Monto_Total_Total = 2500");
            }
        }

        static string Proyecto(DataGridViewRow r)
        {
            foreach (var columna in new[] { "cIDProyectoSA", "cIDProyectoCotizacion", "cantidadProyID", "cIDProyectoSolicitud", "solicitudProyectoID" })
                if (r.DataGridView.Columns.Contains(columna))
                    return r.Cells[columna].Value.ToString();
            return null;
        }

        string[] encontradas;

        // frmConsultaPaginado: picks project P-01; FrmBuscarSolicitud: searches "acero" and keeps the folios found.
        bool ElegirProyectoOBuscar(Form forma)
        {
            if (!Mostrada(forma) || Application.OpenForms.Cast<Form>().Last() != forma)
                return false;
            if (forma is frmConsultaPaginado)
            {
                var dgv = Campo<DataGridView>(forma, "dgvDatos");
                dgv.CurrentCell = dgv.Rows.Cast<DataGridViewRow>().First(r => r.Cells[1].Value.ToString() == "P-01").Cells[1];
                Llamar(forma, "tsbAceptar_Click", null, EventArgs.Empty);
                return false;
            }
            if (forma is FrmBuscarSolicitud)
            {
                Campo<TextBox>(forma, "txtBuscar").Text = "acero";
                Llamar(forma, "btnBuscar_Click", null, EventArgs.Empty);
                encontradas = Campo<DataGridView>(forma, "dgvSolicitudes").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()).ToArray();
                return true;
            }
            return false;
        }

        // Issue 6: each menu item that opens a form opens it (every form it opens is closed at once).
        [Fact]
        public void LasOpcionesDelMenuAbrenSusVentanas()
        {
            var esperadas = new Dictionary<string, string>
            {
                ["usuariosToolStripMenuItem1"] = "frmUsuarios", ["departamentosToolStripMenuItem1"] = "frmDepartamentos",
                ["proveedoresToolStripMenuItem1"] = "frmAdministracionProveedores", ["productosToolStripMenuItem1"] = "frmAdministracionProductos",
                ["PuestosToolStripMenuItem1"] = "frmPuestos", ["unidadesDeMedidaToolStripMenuItem"] = "frmAdministracionUM",
                ["tsmiCrearSolicitud"] = "frmSolicitud", ["tsmiEliminarSolicitudes"] = "frmEliminarSolicitudes",
                ["envíoDeCotizacionesToolStripMenuItem"] = "frmCotizar", ["capturaDeCotizacionesToolStripMenuItem1"] = "frmCapturaCotizacion",
                ["tsmiEliminarCot"] = "frmEliminarSolicitudes", ["tsmiCrearOrdenesCompra"] = "frmOrdenCompra",
                ["tsmiReportesOrdenesCompra"] = "frmReporte2", ["consultaDeSolicitudesToolStripMenuItem"] = "frmConsultaSolicitudes",
                ["tsmiAgregarPresupuesto"] = "frmPresupuestos", ["tsmiModificarPresupuesto"] = "frmPresupuestos",
                ["tsmiPresProyectos"] = "FrmPresProy", ["tsmiPresProyClas"] = "FrmPresProy", ["tsmiClasificaciones"] = "frmCatalogos",
                ["tsmiPresupuestoEjercido"] = "FrmPresupuestoEjercido", ["tsmiExistSol"] = "FrmExistenciaAlm",
                ["firmasDeAutorizaciónToolStripMenuItem1"] = "FrmConfiguracionFirmas", ["tsmiMontos"] = "frmMontos",
                ["tsmiCorreo"] = "FrmConfigCorreo", ["tsmiAsuntoNotificacionCorreo"] = "frmAsuntoNotificaciones",
                ["tsmiOtrasConfiguraciones"] = "frmOtrasConfiguraciones", ["tsmiConfiguraciónDeAcceso"] = "FrmConfiguracionAcceso",
                ["tsmiLicencia"] = "FrmLicencia", ["tsmiTipoDeCambio"] = "frmTipoCambio", ["tsmiRoles"] = "frmRol",
                ["acercaDeToolStripMenuItem1"] = "frmAcerdaDe", ["simbologiaToolStripMenuItem"] = "frmSimbologia",
                ["tsmiCompras"] = "frmCompra", ["tsmiAumentos"] = "frmAumentos", ["tsmiTraspaso"] = "frmTraspaso",
                ["tsmiSincronizar"] = "frmSincronizar", ["tsmiFirmas"] = "frmFirmas",
            };
            var abiertas = new List<string>();
            var fallas = new List<string>();
            CotizacionesTests.CotizacionPorCapturar();
            using (var dialogos = new Dialogos(DialogResult.Cancel, Anotar(f =>
            {
                if (!Mostrada(f) || Application.OpenForms.Cast<Form>().Last() != f) return false;
                abiertas.Add(f.GetType().Name);
                // frmPresupuestos asks the year first: the year the menu's rows have, so that it opens
                if (f is frmSelectAnio) { Llamar(f, "btnAceptar_Click", null, EventArgs.Empty); return false; }
                return true;
            })))
            {
                var menu = AbrirMenu();
                ThreadExceptionEventHandler error = (s, e) => dialogos.Mensajes.Add(e.Exception.Message);
                Application.ThreadException += error;
                try
                {
                    foreach (var opcion in esperadas)
                    {
                        abiertas.Clear();
                        int mensajesAntes = dialogos.Mensajes.Count;
                        var item = Campo<ToolStripMenuItem>(menu, opcion.Key);
                        var antes = Application.OpenForms.Cast<Form>().ToList();
                        try { Llamar(item, "OnClick", EventArgs.Empty); }
                        catch (TargetInvocationException ex) { fallas.Add(opcion.Key + ": " + ex.InnerException.GetType().Name + " " + ex.InnerException.Message); }
                        foreach (Form nueva in Application.OpenForms.Cast<Form>().Except(antes).ToList())
                        {
                            abiertas.Add(nueva.GetType().Name);
                            nueva.Close();
                        }
                        // without a licence frmSolicitud gives its licence notice in its Load and closes before it is shown
                        if (opcion.Value == "frmSolicitud" && dialogos.Mensajes.Skip(mensajesAntes).Any(m => m.StartsWith("No tiene una licencia válida")))
                            abiertas.Add(opcion.Value);
                        if (!abiertas.Contains(opcion.Value))
                            fallas.Add(opcion.Key + " abrió [" + string.Join(", ", abiertas) + "] en vez de " + opcion.Value);
                    }
                }
                finally { Application.ThreadException -= error; }
                Assert.True(fallas.Count == 0, string.Join("\n", fallas) + "\n---- mensajes:\n" + string.Join("\n", dialogos.Mensajes));
            }
        }

        // Job 48: the document query, reached from the menu, lists requests, quotes and OCs, narrows them by text
        // and by the project picked in FrmProyectos, and opens each document in its own form.
        [Fact]
        public void Job48_ConsultaDeDocumentosBuscaFiltraPorProyectoYAbreCadaUno()
        {
            var resultado = new Dictionary<string, string>();
            var abiertos = new List<string>();
            frmConsultaSolicitudes consulta = null;
            Action<string, Action> paso = (nombre, accion) =>
            {
                try { accion(); } catch (Exception ex) { resultado[nombre] = "ERROR " + ex.GetBaseException().Message; }
            };
            Func<string, string, string> visibles = (grid, columna) =>
                string.Join(",", Campo<DataGridView>(consulta, grid).Rows.Cast<DataGridViewRow>().Where(r => r.Visible).Select(r => r.Cells[columna].Value.ToString()));
            Action<string, int> dobleClic = (grid, fila) =>
            {
                var dgv = Campo<DataGridView>(consulta, grid);
                dgv.CurrentCell = dgv.Rows[fila].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                Llamar(consulta, grid == "dgvOrdenCompra" ? "dgvCompra_CellDoubleClick" : grid + "_CellDoubleClick", dgv, new DataGridViewCellEventArgs(dgv.CurrentCell.ColumnIndex, fila));
            };
            Action escenario = () =>
            {
                paso("listas", () => resultado["listas"] = visibles("dgvSolicitud", "Column1") + " | " + visibles("dgvCotizacion", "Column20") + " | " + visibles("dgvOrdenCompra", "Column9"));
                paso("texto", () =>
                {
                    Campo<TextBox>(consulta, "txtBuscarSolicitud").Text = "papel";
                    Campo<TextBox>(consulta, "txtBusquedaCotizacion").Text = "acero";
                    Campo<TextBox>(consulta, "txtBusquedaOrdenCompra").Text = "101";
                    resultado["texto"] = visibles("dgvSolicitud", "Column1") + " | " + visibles("dgvCotizacion", "Column20") + " | " + visibles("dgvOrdenCompra", "Column9");
                    Campo<TextBox>(consulta, "txtBuscarSolicitud").Text = "";
                    Campo<TextBox>(consulta, "txtBusquedaCotizacion").Text = "";
                    Campo<TextBox>(consulta, "txtBusquedaOrdenCompra").Text = "";
                });
                paso("estatus", () =>
                {
                    Campo<RadioButton>(consulta, "rbPendientesSolicitud").Checked = true;
                    string pendientes = visibles("dgvSolicitud", "Column1");
                    Campo<RadioButton>(consulta, "rbAutorizadasSolicitud").Checked = true;
                    resultado["estatus"] = pendientes + " | " + visibles("dgvSolicitud", "Column1");
                    Campo<RadioButton>(consulta, "rbTodasSolicitud").Checked = true;
                });
                paso("proyecto", () =>
                {
                    Campo<CheckBox>(consulta, "chkbProyectoCotizaciones").Checked = true;
                    Llamar(consulta, "chkbProyectoCotizaciones_Click", null, EventArgs.Empty);
                    Llamar(consulta, "btnProyectoCotizaciones_Click", null, EventArgs.Empty);
                    resultado["proyecto"] = Campo<Label>(consulta, "lblProyectoCotizaciones").Text + " | " + visibles("dgvCotizacion", "Column20");
                    Campo<CheckBox>(consulta, "chkbProyectoCotizaciones").Checked = false;
                    Llamar(consulta, "chkbProyectoCotizaciones_Click", null, EventArgs.Empty);
                });
                paso("abrir", () => { dobleClic("dgvSolicitud", 0); dobleClic("dgvCotizacion", 0); dobleClic("dgvCotizacion", 1); dobleClic("dgvOrdenCompra", 0); });
                consulta.Close();
            };
            using (var dialogos = new Dialogos(DialogResult.OK, Anotar(f =>
            {
                if (!Mostrada(f) || Application.OpenForms.Cast<Form>().Last() != f) return false;
                if (f is frmConsultaSolicitudes c)
                {
                    if (consulta == null) { consulta = c; c.BeginInvoke(escenario); }
                    return false;
                }
                if (f is FrmProyectos p)
                {
                    p.dgvProyectos.CurrentCell = p.dgvProyectos.Rows.Cast<DataGridViewRow>().First(r => r.Cells["Codigo"].Value.ToString() == "P-01").Cells["Codigo"];
                    Llamar(p, "tsbAceptar_Click", null, EventArgs.Empty);
                    return false;
                }
                if (f is frmSolicitud s) abiertos.Add("solicitud " + s.solicitudConsultar);
                else if (f is frmCotizar ct) abiertos.Add("cotizar " + Campo<string>(ct, "idCot"));
                else if (f is frmCapturaCotizacion cc) abiertos.Add("captura " + cc.idCotizacion);
                else if (f is frmOrdenCompra oc) abiertos.Add("orden " + Campo<int>(oc, "idOrdenCompra") + " " + oc.modoInicio);
                else return false;
                return true;
            })))
            {
                var menu = AbrirMenu();
                ThreadExceptionEventHandler error = (s, e) => dialogos.Mensajes.Add(e.Exception.Message);
                Application.ThreadException += error;
                try { Llamar(menu, "consultaDeDocumentosToolStripMenuItem_Click", null, EventArgs.Empty); }
                finally { Application.ThreadException -= error; }
                string todo = string.Join("\n", resultado.Select(r => r.Key + ": " + r.Value)) + "\n" + string.Join("\n", abiertos) + "\n----\n" + string.Join("\n", dialogos.Mensajes);
                Assert.True(resultado.TryGetValue("listas", out var listas) && listas == "S-003,S-002,S-001,S-004 | C-002,C-001 | 2,1", todo);
                Assert.True(resultado["texto"] == "S-001 | C-002 | 2", todo);
                // pending: neither authorized nor rejected; authorized: not rejected; both without an OC yet
                Assert.True(resultado["estatus"] == "S-003 | S-004", todo);
                // the request's window opens on it and stops at its licence check
                Assert.True(dialogos.Mensajes.Any(m => m.StartsWith("No tiene una licencia válida")), todo);
                Assert.True(resultado["proyecto"] == "P-01 - Nave industrial | C-001", todo);
                Assert.True(abiertos.SequenceEqual(new[] { "cotizar 2", "captura 1", "orden 2 consulta" }), todo);
            }
        }

        // Job 49: mass printing from the document query: frmFiltroDocs picks the range, each request is printed
        // through the reporting engine (the stand-in spools a PDF per document).
        [Fact]
        public void Job49_ImpresionMasivaDeSolicitudes()
        {
            string cola = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "cola_" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("CRYSTAL_SPOOL", cola);
            // the reporting runtime installed, as the program checks for it
            Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\SAP BusinessObjects\Crystal Reports for .NET Framework 4.0").Dispose();
            var pasos = new List<string>();
            frmConsultaSolicitudes consulta = null;
            using (var dialogos = new Dialogos(DialogResult.OK, Anotar(f =>
            {
                if (!Mostrada(f) || Application.OpenForms.Cast<Form>().Last() != f) return false;
                if (f is frmConsultaSolicitudes c)
                {
                    if (consulta == null)
                    {
                        consulta = c;
                        c.BeginInvoke(new Action(() =>
                        {
                            try { c.tcConsulta.SelectedIndex = 0; Llamar(c, "tsbImpMas_Click", null, EventArgs.Empty); }
                            catch (Exception ex) { pasos.Add("ERROR " + ex.GetBaseException().Message); }
                            c.Close();
                        }));
                    }
                    return false;
                }
                if (f is frmFiltroDocs filtro)
                {
                    pasos.Add("filtro");
                    Campo<CheckBox>(filtro, "chkNum").Checked = true;
                    Campo<ComboBox>(filtro, "cbDocInicio").SelectedIndex = 0;
                    Llamar(filtro, "btnAceptar_Click", null, EventArgs.Empty);
                    return false;
                }
                pasos.Add(f.GetType().Name);
                return true;
            })))
            {
                var menu = AbrirMenu();
                Llamar(menu, "consultaDeDocumentosToolStripMenuItem_Click", null, EventArgs.Empty);
                var impresos = System.IO.Directory.Exists(cola) ? System.IO.Directory.GetFiles(cola).Select(System.IO.Path.GetFileName).ToArray() : new string[0];
                string todo = string.Join(", ", pasos) + "\n" + string.Join("\n", impresos) + "\n----\n" + string.Join("\n", dialogos.Mensajes);
                Assert.True(impresos.Length == 2 && impresos.All(a => a.StartsWith("Solicitud_DP")), todo);
                Assert.True(dialogos.Mensajes.Last() == "Impresión terminada.", todo);
            }
        }

        // The search popup behind clsFunciones.getSelectQueryBusqueda: the callers ask it for one column
        // (ControlesFormularios, frmCotizar, frmSolicitud…); the user filters by text and double-clicks a row.
        [Theory]
        [InlineData("IDPROYECTO", "2", 2)]
        [InlineData("IDPROYECTO, CODIGO, NOMBRE", "ofi", 2)]
        public void LaBusquedaDevuelveElRenglonElegido(string columnas, string texto, int esperado)
        {
            var visibles = new List<string>();
            using (var dialogos = new Dialogos(DialogResult.OK, Anotar(f =>
            {
                if (!(f is frmResultadoConsulta r) || !Mostrada(f)) return false;
                Campo<TextBox>(r, "txtBuscar").Text = texto;
                var dgv = Campo<DataGridView>(r, "dgridConsulta");
                visibles.AddRange(dgv.Rows.Cast<DataGridViewRow>().Select(x => x.Cells[0].Value.ToString()));
                dgv.CurrentCell = dgv.Rows[0].Cells[0];
                Llamar(r, "dgridConsulta_DoubleClick", dgv, EventArgs.Empty);
                return false;
            })))
            using (var conexion = Entorno.Conexion())
            {
                int id = new clsFunciones().getSelectQueryBusqueda("PROYECTOS", columnas, "IDPROYECTO < 100 ORDER BY IDPROYECTO", conexion);
                Assert.Equal(new[] { esperado.ToString() }, visibles);
                Assert.Equal(esperado, id);
                SinMensajes(dialogos);
            }
        }
    }

    // Rows of the menu's tabs: two users of one department (Ana, the main user, and Beto), two projects, and
    // for each tab documents of both users, with one row the tab must leave out.
    static class Datos
    {
        static bool sembrado;

        public static void Sembrar()
        {
            if (sembrado) return;
            sembrado = true;
            string hoy = DateTime.Today.ToString("yyyy-MM-dd");
            Func<int, string> dia = n => DateTime.Today.AddDays(-n).ToString("yyyy-MM-dd");
            Entorno.Ejecutar(@"
INSERT INTO CB_Usuario (CB_Nombre, CB_IdDepartamento, CB_Correo, VerOCSinImporte, EliminarComp) VALUES ('Ana Compras', 10, 'ana@empresa.mx', 1, 1);
INSERT INTO CB_Usuario (CB_Nombre, CB_IdDepartamento, CB_Correo, VerOCSinImporte, EliminarComp) VALUES ('Beto Almacén', 10, 'beto@empresa.mx', 1, 0);
INSERT INTO PROYECTOS (IDPROYECTO, CODIGO, NOMBRE) VALUES (1, 'P-01', 'Nave industrial');
INSERT INTO PROYECTOS (IDPROYECTO, CODIGO, NOMBRE) VALUES (2, 'P-02', 'Oficinas');
INSERT INTO tblAlta_usuario (Con_usuario, Con_nombreCompleto, Con_departamento, Cod_departamento, Cod_AdmConstPerfiles, Con_usuarios) VALUES (1, 'Ana Compras', 10, 10, 'NO', '1,2');
INSERT INTO tblAlta_usuario (Con_usuario, Con_nombreCompleto, Con_departamento, Cod_departamento, Cod_AdmConstPerfiles, Con_usuarios) VALUES (2, 'Beto Almacén', 10, 10, 'NO', '2');
INSERT INTO M_CON_PreRequisitosCapSol_Detalle (Con_descripcion, Con_estatus) VALUES ('Cotización anexa', 'A');
INSERT INTO tblCONT_tipoSolicitud (Pp_tipoSol, Pp_solicitud, Pp_ocultarSol, TA_folioactividad) VALUES ('MAT', 'Materiales', 0, 'ACT1');
INSERT INTO tblProyecto (Id_proyecto, Pro_descripcion, Pre_asignado, Pro_folioPresupuesto) VALUES (1, 'Nave industrial', 'P-01', 'P-01');
INSERT INTO tblProyecto (Id_proyecto, Pro_descripcion, Pre_asignado, Pro_folioPresupuesto) VALUES (2, 'Oficinas', 'P-02', 'P-02');
INSERT INTO tblPaquete_adq (Id_paquete, Cod_proyectopla) VALUES (1, 'PL1');
INSERT INTO [tblProyecto_Planeación] (Cod_proyectopla, Cod_actividad) VALUES ('PL1', 'ACT1');
INSERT INTO tblPlan_Actividades (Cod_actividad, Descripcion) VALUES ('ACT1', 'Obra civil');
INSERT INTO M_ADQ_SOLICITUDC (Id_solicitante, Id_proyecto, Id_paquete, Cod_departamento, Con_tiposol, Con_estado) VALUES (1, 1, 1, 10, 'MAT', 'A');
INSERT INTO M_ADQ_SOLICITUDC (Id_solicitante, Id_proyecto, Id_paquete, Cod_departamento, Con_tiposol, Con_estado) VALUES (2, 2, 1, 10, 'MAT', 'A');
INSERT INTO M_ADQ_SOLICITUDC (Id_solicitante, Id_proyecto, Id_paquete, Cod_departamento, Con_tiposol, Con_estado) VALUES (1, 2, 1, 10, 'MAT', 'A');
INSERT INTO M_ADQ_SOLICITUDC (Id_solicitante, Id_proyecto, Id_paquete, Cod_departamento, Con_tiposol, Con_estado) VALUES (1, 1, 1, 10, 'MAT', 'B');
INSERT INTO M_ADQ_SOLICITUDD (Id_solicitud, Id_conprioridad) VALUES (1, 1);
INSERT INTO M_ADQ_SOLICITUDD (Id_solicitud, Id_conprioridad) VALUES (2, 2);
INSERT INTO M_ADQ_SOLICITUDD (Id_solicitud, Id_conprioridad) VALUES (3, 1);
INSERT INTO tbUsuario (IdUsuario, MasterId, departmentId, nombre) VALUES (1, 1, 1, 'Ana Compras');
INSERT INTO MSP_USR_DPTO (idUsuario, idDepartamento) VALUES (1, 10);
INSERT INTO MSP_DEPARTMENT (depart_id, departament) VALUES (10, 'Compras');
INSERT INTO MSP_DEPARTMENT (depart_id, departament) VALUES (20, 'Ventas');
INSERT INTO MSP_PROYECTO (pry_id, Descripcion) VALUES (1, 'Nave industrial');
INSERT INTO MSP_PROYECTO (pry_id, Descripcion) VALUES (2, 'Oficinas');
INSERT INTO MSP_USUARIO (usr_id, Nombre_Usuario, MasterId) VALUES (1, 'Ana Compras', 1);
INSERT INTO MSP_USUARIO (usr_id, Nombre_Usuario, MasterId) VALUES (2, 'Beto Almacén', 2);
INSERT INTO MSP_PRESUPUESTO_EJERCIDO (usr_id, pry_id, mst_id, Departamento, EMPRESA, PresupuestoPeriodo, Ppto_Disponible, FechaEmision, estatus) VALUES (1, 1, 10, 'Compras', 'E1', '2026', 1000, '" + dia(2) + @"', 'AUTORIZADO');
INSERT INTO MSP_PRESUPUESTO_EJERCIDO (usr_id, pry_id, mst_id, Departamento, EMPRESA, PresupuestoPeriodo, Ppto_Disponible, FechaEmision, estatus) VALUES (2, 2, 10, 'Compras', 'E1', '2026', 2000, '" + dia(1) + @"', 'AUTORIZADO');
INSERT INTO MSP_PRESUPUESTO_EJERCIDO (usr_id, pry_id, mst_id, Departamento, EMPRESA, PresupuestoPeriodo, Ppto_Disponible, FechaEmision, estatus) VALUES (1, 2, 10, 'Compras', 'E1', '2026', 3000, '" + hoy + @"', 'PENDIENTE');
INSERT INTO MSP_PRESUPUESTO_EJERCIDO (usr_id, pry_id, mst_id, Departamento, EMPRESA, PresupuestoPeriodo, Ppto_Disponible, FechaEmision, estatus) VALUES (2, 1, 20, 'Ventas', 'E1', '2026', 4000, '" + hoy + @"', 'AUTORIZADO');
DELETE FROM COTIZAR WHERE cpclsidcla = 1; INSERT INTO COTIZAR (cpclsidcla, cpclssol) VALUES (1, 'SOL|OC|true|true|VER|true');
INSERT INTO cpprov (ccidprov, ccnomprov) VALUES (1, 'Papelería del Centro');
INSERT INTO cpprov (ccidprov, ccnomprov) VALUES (2, 'Aceros del Norte');
INSERT INTO cpusua (idup, nOMup) VALUES (1, 'Ana Compras');
INSERT INTO cpusua (idup, nOMup) VALUES (2, 'Beto Almacén');
INSERT INTO cssoli (CSSOIdSoli, CSSODescrip, CSSOIdProyecto) VALUES (1, 'Material de oficina', 1);
INSERT INTO cssoli (CSSOIdSoli, CSSODescrip, CSSOIdProyecto) VALUES (2, 'Acero estructural', 2);
INSERT INTO cpcoti (ccidprov, idsolicitud, Cpcreaop, Ccote1reng, Cpcopotliber, CPCOVigPres) VALUES (1, 1, 1, 'C1', 1, '" + dia(-10) + @"');
INSERT INTO cpcoti (ccidprov, idsolicitud, Cpcreaop, Ccote1reng, Cpcopotliber, CPCOVigPres) VALUES (2, 2, 2, 'C2', 1, '" + dia(-10) + @"');
INSERT INTO cpcoti (ccidprov, idsolicitud, Cpcreaop, Ccote1reng, Cpcopotliber, CPCOVigPres) VALUES (1, 2, 1, 'C3', 1, '" + dia(-10) + @"');
INSERT INTO cpcoti (ccidprov, idsolicitud, Cpcreaop, Ccote1reng, Cpcopotliber, CPCOVigPres) VALUES (2, 1, 1, 'C4', 0, '" + dia(-10) + @"');
INSERT INTO CPPARCIAL (CPCOVidCoti, CPCOVConsPre, Capturada_Parcial) VALUES (1, 1, '0');
INSERT INTO CPPARCIAL (CPCOVidCoti, CPCOVConsPre, Capturada_Parcial) VALUES (2, 1, '1');
INSERT INTO CPPARCIAL (CPCOVidCoti, CPCOVConsPre, Capturada_Parcial) VALUES (3, 1, '2');
INSERT INTO Sis_Usuarios (ID_Usuario, nombre, apellido1) VALUES (1, 'Ana', 'Compras');
INSERT INTO Sis_Usuarios (ID_Usuario, nombre, apellido1) VALUES (2, 'Beto', 'Almacén');
INSERT INTO To_Usuarios_Autorizados (ID_UsuarioAutorizado, ID_UsuarioAutoriza, Montos) VALUES (2, 1, 1000);
INSERT INTO To_Autorizacion_OrdenCompra (Estatus_OC, Monto_Total_Total, ID_Usuario, ID_UsuarioAutorizado, ID_Proyecto, Codigo_Proveedor, Nombre_Proveedor, Codigo_Prioridad) VALUES ('Autorizada', 1500, 2, 2, 1, 'P01', 'Papelería del Centro', 'ALTA');
INSERT INTO To_Autorizacion_OrdenCompra (Estatus_OC, Monto_Total_Total, ID_Usuario, ID_UsuarioAutorizado, ID_Proyecto, Codigo_Proveedor, Nombre_Proveedor, Codigo_Prioridad) VALUES ('Autorizada', 5000, 1, 2, 2, 'P02', 'Aceros del Norte', 'MEDIA');
INSERT INTO To_Autorizacion_OrdenCompra (Estatus_OC, Monto_Total_Total, ID_Usuario, ID_UsuarioAutorizado, ID_Proyecto, Codigo_Proveedor, Nombre_Proveedor) VALUES ('Autorizada', 500, 1, 2, 1, 'P01', 'Papelería del Centro');
INSERT INTO To_Autorizacion_OrdenCompra (Estatus_OC, Monto_Total_Total, ID_Usuario, ID_UsuarioAutorizado, ID_Proyecto, Codigo_Proveedor, Nombre_Proveedor) VALUES ('Pendiente en Orden de Compra', 3000, 2, 2, 1, 'P01', 'Papelería del Centro');
INSERT INTO MF_Proveedor (PROVEEDOR, NOMBRE) VALUES ('P01', 'Papelería del Centro');
INSERT INTO MF_Proveedor (PROVEEDOR, NOMBRE) VALUES ('P02', 'Aceros del Norte');
INSERT INTO CatUsuario (idUsuario, NOMBRE) VALUES (1, 'Ana Compras');
INSERT INTO CatUsuario (idUsuario, NOMBRE) VALUES (2, 'Beto Almacén');
INSERT INTO MFN_OrdenCompra_Captura (OC_Autorizado, OC_NumOrdenCompra, OC_Fecha, OC_Proveedor, OC_Proyecto, OC_S_Status, Stado_oc) VALUES (1, 'OC-001', '" + dia(1) + @"', 'P01', '1', 8, 'SURTIDA');
INSERT INTO MFN_OrdenCompra_Captura (OC_Autorizado, OC_NumOrdenCompra, OC_Fecha, OC_Proveedor, OC_Proyecto, OC_S_Status, Stado_oc) VALUES (2, 'OC-002', '" + hoy + @" 10:00', 'P02', '2', 8, 'SU-PARCIAL');
INSERT INTO MFN_OrdenCompra_Captura (OC_Autorizado, OC_NumOrdenCompra, OC_Fecha, OC_Proveedor, OC_Proyecto, OC_S_Status, Stado_oc) VALUES (1, 'OC-003', '" + dia(2) + @"', 'P01', '1', 8, 'AUTORIZADA');
INSERT INTO MFN_OrdenCompra_Captura (OC_Autorizado, OC_NumOrdenCompra, OC_Fecha, OC_Proveedor, OC_Proyecto, OC_S_Status, Stado_oc) VALUES (1, 'OC-004', '" + hoy + @" 09:00', 'P02', '2', 8, 'CONFORMIDAD');
INSERT INTO MFN_OrdenCompra_Captura (OC_Autorizado, OC_NumOrdenCompra, OC_Fecha, OC_Proveedor, OC_Proyecto, OC_S_Status, Stado_oc) VALUES (1, 'OC-005', '" + hoy + @"', 'P01', '1', 5, 'AUTORIZADA');
INSERT INTO MFN_OrdenCompra_Captura (OC_Autorizado, OC_NumOrdenCompra, OC_Fecha, OC_Proveedor, OC_Proyecto, OC_S_Status, Stado_oc) VALUES (2, 'OC-006', '" + dia(8) + @"', 'P02', '2', 8, 'SURTIDA');
INSERT INTO To_Verificar_Permiso (Usuario, Numero_Solicitante) VALUES (1, 'SOL|OC|VER|COTIZACION');
INSERT INTO Documento (IDTipoDoc, IDUsuario, Comentario, Total) VALUES (3, 1, 'Material de oficina', 1200);
INSERT INTO Documento (IDTipoDoc, IDUsuario, Comentario, Total) VALUES (3, 2, 'Acero estructural', 48000);
INSERT INTO GralPermisos (Descripcion) VALUES ('Usuarios');
INSERT INTO GralPermisoUsuario (IdUsuario, IdPermiso, NuevoActivo, BorrarActivo, CambiosActivo, ImprimirActivo) VALUES (1, 1, 1, 1, 1, 1);
INSERT INTO GralPermisoUsuarioSolicitud (IdUsuario) VALUES (1);
INSERT INTO tt_budget (tt_id, Cost, Budget, yr) VALUES (9039, 'M1', 'Menú', 2039);
IF NOT EXISTS (SELECT * FROM PARAusuario WHERE IdUsuario = 1) INSERT INTO PARAusuario (IdUsuario, CodDepartamento) VALUES (1, 'CMP');
INSERT INTO COMCOTcabecera (CotSOLNUM, CotPROVEEDOR, CotFECHA, ObsAnalistaCom, CotDESCRIPCION, IDESTATUS, CotSTATUS, CodDEPARTAMENTO) VALUES (71, 'Papelería del Centro', GETDATE(), '', 'Hojas', 1, 1, 'CMP');
INSERT INTO COMCOTdetalle (CotNUM, CotIMPORTE) VALUES ((SELECT MAX(CotNUM) FROM COMCOTcabecera), 120);
IF NOT EXISTS (SELECT * FROM Jefe) BEGIN INSERT INTO Jefe (CodJefe, Nombre, Grupo) VALUES (1, 'Ana Pérez', 'G1'); INSERT INTO FirmasMonto (CodigoFirma) VALUES (1); INSERT INTO GrupoSeguridad (Grupo, CodJefe, GrupoFirma, IdCategoria) VALUES ('G1', 1, 1, 1) END;
INSERT INTO CON_SP_ConfigAvanzados (Con_usuario, resultado) VALUES (1, 'S|S|S|S|S|S|S|S|S');
IF EXISTS (SELECT * FROM Usuarios WHERE IDUsuario = 1) UPDATE Usuarios SET Acceso_Departamentos = 1, Acceso_RequisicionSolicituds = 0, Acceso_CodRequisicionSolicitud_Permiso = 1 WHERE IDUsuario = 1
ELSE INSERT INTO Usuarios (IDUsuario, Acceso_Departamentos, Acceso_RequisicionSolicituds, Acceso_CodRequisicionSolicitud_Permiso) VALUES (1, 1, 0, 1);
INSERT INTO Config_Usuarios (IDUsuario, bMostrarTodasCotizaciones, bSinCapturar) VALUES (1, 'Si', 'Si');
INSERT INTO users (IDUSUARIO, NOMBRE) VALUES ('U1', 'Ana Compras');
INSERT INTO users (IDUSUARIO, NOMBRE) VALUES ('U2', 'Beto Almacén');
INSERT INTO proveedores (IDPROVEED, NOMBRE) VALUES ('P01', 'Papelería del Centro');
INSERT INTO proveedores (IDPROVEED, NOMBRE) VALUES ('P02', 'Aceros del Norte');
INSERT INTO codfam_p1 (CODFAM_P1, DESCRIPCIO) VALUES ('F1', 'Papelería');
INSERT INTO codfam_p1 (CODFAM_P1, DESCRIPCIO) VALUES ('F2', 'Acero');
UPDATE PROYECTOS SET CODIGOINTERNO = CAST(IDPROYECTO AS varchar(10)), CODIGOPROY = CODIGO;
INSERT INTO Proyecto (tNumProy, Descripcion) VALUES ('P-01', 'Nave industrial');
INSERT INTO Proyecto (tNumProy, Descripcion) VALUES ('P-02', 'Oficinas');
INSERT INTO Solicitud (IDSOLICND, SOLICITUD, USUARIO, IDPROVEED, CODFAM_P1, CC, NOMBRE, STATUS_AUT, FEC_COM) VALUES (1, 'S-001', 'U1', 'P01', 'F1', 'CC1', 'P-01 Nave industrial', 1, '" + dia(3) + @"');
INSERT INTO Solicitud (IDSOLICND, SOLICITUD, USUARIO, IDPROVEED, CODFAM_P1, CC, NOMBRE, STATUS_REC, FEC_COM) VALUES (2, 'S-002', 'U2', 'P02', 'F2', 'CC2', 'P-02 Oficinas', 1, '" + dia(2) + @"');
INSERT INTO Solicitud (IDSOLICND, SOLICITUD, USUARIO, IDPROVEED, CODFAM_P1, CC, NOMBRE, FEC_COM) VALUES (3, 'S-003', 'U1', 'P02', 'F2', 'CC1', 'P-01 Nave industrial', '" + dia(1) + @"');
INSERT INTO Solicitud (IDSOLICND, SOLICITUD, USUARIO, IDPROVEED, CODFAM_P1, CC, NOMBRE, STATUS_AUT, FEC_COM) VALUES (4, 'S-004', 'U2', 'P02', 'F2', 'CC2', 'P-02 Oficinas', 1, '" + dia(4) + @"');
INSERT INTO cotizacion (DOCUMENTO, IDPROVEED, IDSOLIC, REFCOMPRA, IDPROYECTO, CODFAM_G2, NOMBRE, FEC_COT) VALUES ('C-001', 'P01', 1, 1, '1', 'F1', 'Hojas', '" + dia(2) + @"');
INSERT INTO cotizacion (DOCUMENTO, IDPROVEED, IDSOLIC, REFCOMPRA, IDPROYECTO, CODFAM_G2, NOMBRE, FEC_COT) VALUES ('C-002', 'P02', 3, 0, '2', 'F2', 'Vigas', '" + dia(1) + @"');
INSERT INTO Cotizaciones (IDCotizacion, IDSolicitudCot, CodigoProveedor, Fecha, Estatus) SELECT 1, MAX(idSolicitud), 'PRV01', GETDATE(), 'CAPTURADA' FROM SolM;
INSERT INTO COMPRAS (FOLIO, Solicitud, IDPROVEED, CODFAM_G2, pagado, FECHA) VALUES ('100', 'S-001', 'P01', 'F1', 'Pagada', '" + dia(2) + @"');
INSERT INTO COMPRAS (FOLIO, Solicitud, IDPROVEED, CODFAM_G2, pagado, FECHA) VALUES ('101', 'S-003', 'P02', 'F2', 'Pendiente', '" + dia(1) + @"');
INSERT INTO compraD (IDORDEN, IDPROYECTO, NOMDOLAR, CANT_OC) VALUES (1, '1', 'Hojas', 10);
INSERT INTO compraD (IDORDEN, IDPROYECTO, NOMDOLAR, CANT_OC) VALUES (2, '1', 'Vigas', 5);
INSERT INTO qVistaCotizacion (idCotizacion, idGrupo) VALUES (1, 1);
INSERT INTO qVistaCotizacion (idCotizacion, idGrupo) VALUES (2, 1);
INSERT INTO Solicitudes (ID_SOLICITUD, TIPODOCUMENTO, ACTIVO) VALUES (1, 'SOLICITUD DP', 1);
INSERT INTO Solicitudes (ID_SOLICITUD, TIPODOCUMENTO, ACTIVO) VALUES (2, 'SOLICITUD DP', 1);
INSERT INTO Solicitudes (ID_SOLICITUD, TIPODOCUMENTO, ACTIVO) VALUES (3, 'SOLICITUD DP', 1);
INSERT INTO TBL_DOCUMENTOS_SOLICITUD_OC (ID_SOLICITUD_CABECERA, DEST_SOL, txt_ObservacionesSolicitud) VALUES (1, 'Planta Norte', 'Material de oficina');
INSERT INTO TBL_DOCUMENTOS_SOLICITUD_OC (ID_SOLICITUD_CABECERA, DEST_SOL, txt_ObservacionesSolicitud) VALUES (2, 'Planta Sur', 'Acero estructural');
INSERT INTO TBL_GENERAL_OBSERVACIONES (ID_IDENTIFICACION_SOLICITUD_CABECERA, txt_ObservacionesGenericas) VALUES ('1', 'Entregar en almacén');
");
        }
    }
}
