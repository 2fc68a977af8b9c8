using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static Sistema_Presupuesto.Tests.Reflexion;

namespace Sistema_Presupuesto.Tests
{
    // The main menu (frmMenuPrincipal) opened as the login opens it, its tabs on the documents that the program's own
    // jobs made, their filters, refresh and menu items.
    public class MenuTests : IDisposable
    {
        /// <summary>
        /// Ana, the main user. Datos gives id 1 her rows in Usuarios, PARAusuario and
        /// Config_Usuarios.
        /// </summary>
        const int IdUsuario = 1;
        /// <summary>
        /// The date format that the menu is given.
        /// </summary>
        const string FormatoFecha = "yyyy/MM/dd";

        /// <summary>
        /// xUnit builds an instance for each test, so this runs before every test, while Sembrar
        /// seeds only once per run.
        /// </summary>
        public MenuTests()
        {
            // forms closed by earlier tests: their closing is handled before this test opens others
            Entorno.AtenderCierres();
            Datos.Sembrar();
        }

        public void Dispose()
        {
            // Closed forms are gone from OpenForms but still need disposing, hence vistas. The
            // list is copied because disposing changes OpenForms.
            foreach (Form forma in Application.OpenForms.Cast<Form>().Concat(vistas).ToArray())
                if (!forma.IsDisposed)
                    forma.Dispose();
            // their closing is handled here, not inside the next test's dialog
            Entorno.AtenderCierres();
        }

        // Forms that the handlers show as dialogs and never dispose: disposed here, while the display is still there.
        readonly List<Form> vistas = new List<Form>();

        /// <summary>
        /// Every modal form offered to the handler is remembered for Dispose, whether or not the
        /// handler answers it.
        /// </summary>
        Func<Form, bool> Anotar(Func<Form, bool> atender) => f =>
        {
            if (!vistas.Contains(f)) vistas.Add(f);
            return atender(f);
        };

        // As frmAccesoSistema.btnAceptar_Click opens it, with the totals shown and automatic refresh (Aviso={1}, Refresh={1}).
        static frmMenuPrincipal AbrirMenu(int idUsuario = IdUsuario)
        {
            string titulo;
            // The company name read from Empresas becomes the menu's title.
            using (var conexion = Entorno.Conexion())
                titulo = new clsFunciones().getSelectQueryString("Empresas", "Empresa", "", conexion);
            var conexionSQL = new clsFuncionesConexionSQL();
            // Both flags true, then read back through getRefresh and getAviso. The next
            // Entorno.ConfigurarAcceso writes them false again.
            conexionSQL.setParametrosConexionSistema(Entorno.Servidor, Entorno.Usuario, Entorno.Clave, Entorno.Usuario, Entorno.Clave, Entorno.Usuario, Entorno.Clave, true, true);
            conexionSQL.setParametrosConexionEmpresa(Entorno.Empresa, Entorno.Empresa);
            var menu = new frmMenuPrincipal(idUsuario, FormatoFecha, Entorno.Empresa, "", titulo, conexionSQL.getRefresh(), conexionSQL.getAviso());
            menu.setDatosUsuario("ana", idUsuario);
            menu.Show();
            // Lets Load and Shown run before the test reads the grids.
            Application.DoEvents();
            return menu;
        }

        /// <summary>
        /// The texts become the failure message, so a failed check shows what the program said.
        /// </summary>
        static void SinMensajes(Dialogos dialogos) => Assert.True(dialogos.Mensajes.Count == 0, string.Join("\n----\n", dialogos.Mensajes));


        /// <summary>
        /// Public or private instance method, found by name. An overloaded name throws
        /// AmbiguousMatchException, and a missing one throws NullReferenceException. Errors inside
        /// the method come wrapped in TargetInvocationException.
        /// </summary>
        internal static object Llamar(object o, string metodo, params object[] args) =>
            o.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, args);

        /// <summary>
        /// Rows hidden by a filter are left out. A null cell value throws.
        /// </summary>
        static string[] Visibles(DataGridView dgv, string columna) =>
            dgv.Rows.Cast<DataGridViewRow>().Where(r => r.Visible).Select(r => r.Cells[columna].Value.ToString()).ToArray();

        // Ticks (or clicks) a filter check box as the user does: its state changes, then its Click handler runs.
        static void Marcar(frmMenuPrincipal menu, string casilla, bool valor, string manejador = null)
        {
            // Setting Checked raises CheckedChanged but not Click, so a handler wired to Click is
            // called by name.
            Campo<CheckBox>(menu, casilla).Checked = valor;
            if (manejador != null)
                Llamar(menu, manejador, null, EventArgs.Empty);
        }

        // Double-clicks a row and returns the form that the handler opened (closed at once, after `visto` looks at it) and the texts shown.
        T DobleClic<T>(frmMenuPrincipal menu, string grid, string manejador, int fila, out List<string> mensajes, Action<T> visto = null) where T : Form
        {
            var dgv = Campo<DataGridView>(menu, grid);
            // The first visible cell, since a cell of a hidden column cannot be made current.
            dgv.CurrentCell = dgv.Rows[fila].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            T abierto = null;
            // Takes only a form of type T that is on top and has finished loading; anything else
            // is left to later ticks.
            using (var dialogos = new Dialogos(DialogResult.OK, Anotar(f => { if (f is T t && Mostrada(t) && Application.OpenForms.Cast<Form>().Last() == t) { abierto = t; visto?.Invoke(t); return true; } return false; })))
            {
                // an error in the document's own Load is that form's matter: as on Windows, it is reported and the form stays
                ThreadExceptionEventHandler error = (s, e) => dialogos.Mensajes.Add(e.Exception.Message);
                Application.ThreadException += error;
                // The Dialogos timer closes the modal form from inside its own loop, and only then
                // does the handler return.
                try { Llamar(menu, manejador, dgv, new DataGridViewCellEventArgs(dgv.CurrentCell.ColumnIndex, fila)); }
                finally { Application.ThreadException -= error; }
                // The list outlives the Dialogos, so the texts gathered up to its Dispose are the
                // ones returned.
                mensajes = dialogos.Mensajes;
            }
            Assert.True(abierto != null, typeof(T).Name + " no se abrió: " + string.Join(" | ", mensajes));
            return abierto;
        }

        // Whether the form has finished its Load and is on screen (Mono's Form keeps it in shown_raised).
        internal static bool Mostrada(Form forma) =>
            (bool?)typeof(Form).GetField("shown_raised", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(forma) ?? forma.Visible;

        // Folios of the documents that Datos made, in the order the tab lists them (rows of other test classes aside).
        static string[] Solo(string[] visibles, params int[] folios) =>
            visibles.Where(v => folios.Select(f => f.ToString()).Contains(v)).ToArray();

        static string[] Folios(params int[] folios) => folios.Select(f => f.ToString()).ToArray();

        /// <summary>
        /// Index of the first row with that folio. Throws InvalidOperationException when there is
        /// none.
        /// </summary>
        static int Fila(DataGridView dgv, string columna, int folio) =>
            dgv.Rows.Cast<DataGridViewRow>().First(r => r.Cells[columna].Value.ToString() == folio.ToString()).Index;

        // The menu's Load reads the user that frmUsuarios made (name, department, mail) with no error.
        [Fact]
        public void ElMenuAbreConUnUsuarioDadoDeAltaEnUsuarios()
        {
            using (var dialogos = new Dialogos())
            {
                var menu = AbrirMenu(Datos.Beto);
                SinMensajes(dialogos);
                // Only the user's name, at the end of the label, is checked.
                Assert.EndsWith("Beto Almacén", Campo<ToolStripStatusLabel>(menu, "lblLogin").Text);
            }
        }

        [Fact]
        public void SolicitudesEnAutorizacionMisSolicitudesYAbrirUna()
        {
            // Keys filled in by Datos.Sembrar.
            int material = Datos.Folios["material"], acero = Datos.Folios["acero"], papel = Datos.Folios["papel"];
            using (var dialogos = new Dialogos())
            {
                var menu = AbrirMenu();
                SinMensajes(dialogos);
                var dgv = Campo<DataGridView>(menu, "dgvSolicitudes");
                // the pending requests saved in frmSolicitud, newest first; the signed ones are authorized, not here
                Assert.Equal(Folios(acero, material), Solo(Visibles(dgv, "cSolicitudS"), material, acero, papel));
                var fila = dgv.Rows[Fila(dgv, "cSolicitudS", acero)];
                Assert.Equal(new[] { "Acero estructural del menú", "Oficinas", "2" }, new[] { "cObservacionesSolicitud", "cProyectoSolicitud", "cPrioridadSolicitud" }.Select(c => fila.Cells[c].Value.ToString()));
                // The label counts every row of the grid, rows of other classes included.
                Assert.Equal(dgv.Rows.Count.ToString(), Campo<Label>(menu, "lblCantidadSolicitudes").Text);
                // No handler name is given: this filter acts on the box's own change.
                Marcar(menu, "chkMisSol", true);
                Assert.Equal(Folios(material), Solo(Visibles(dgv, "cSolicitudS"), material, acero));
                // Checks every row, hidden ones too, so after the filter no row of another
                // requester may remain in the grid.
                Assert.All(dgv.Rows.Cast<DataGridViewRow>(), r => Assert.Equal("1", r.Cells["cIDSolicitanteSolicitud"].Value.ToString()));
                Marcar(menu, "chkMisSol", false);
                var solicitud = DobleClic<frmSolicitud>(menu, "dgvSolicitudes", "dgvSolicitudes_CellDoubleClick", Fila(dgv, "cSolicitudS", acero), out _);
                Assert.Equal(acero.ToString(), solicitud.solicitudConsultar);
                Assert.Equal(Datos.Beto.ToString(), solicitud.usuarioCreoSolicitud);
                // with its requester (frmUsuarios) and project
                Assert.Equal(new[] { "Beto Almacén", "P-02", "Oficinas" }, new[] { "txtNombre", "txtCodProy", "lblNomProy" }.Select(c => Campo<Control>(solicitud, c).Text));
            }
        }

        [Fact]
        public void SolicitudesAutorizadasPorCotizarMisSolicitudesYAbrirUna()
        {
            int material = Datos.Folios["material"], papel = Datos.Folios["papel"], tornillos = Datos.Folios["tornillos"];
            using (var dialogos = new Dialogos())
            {
                // Beto, who sends quotes
                var menu = AbrirMenu(Datos.Beto);
                SinMensajes(dialogos);
                var dgv = Campo<DataGridView>(menu, "dgvSolicitudesAutorizadas");
                // the requests signed in frmSolicitud (authorized), of the user's department
                Assert.Equal(Folios(tornillos, papel), Solo(Visibles(dgv, "cSolicitudA"), material, papel, tornillos));
                Assert.Equal("Papel bond del menú", dgv.Rows[Fila(dgv, "cSolicitudA", papel)].Cells["cObservacionesSA"].Value.ToString());
                Marcar(menu, "chkMisSolAut", true);
                Assert.Equal(Folios(tornillos), Solo(Visibles(dgv, "cSolicitudA"), papel, tornillos));
                Marcar(menu, "chkMisSolAut", false);
                // the quotes window lists everyone's authorized requests to him
                string[] porCotizar = null;
                var cotizar = DobleClic<frmCotizar>(menu, "dgvSolicitudesAutorizadas", "dgvSolicitudesAutorizadas_CellDoubleClick", Fila(dgv, "cSolicitudA", papel), out _,
                    f => porCotizar = Campo<DataGridView>(f, "dgvSolicitudes").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()).ToArray());
                Assert.Equal(papel, cotizar.idSolicitud);
                Assert.Equal(Folios(papel, tornillos), Solo(porCotizar, papel, tornillos));
            }
        }

        [Fact]
        public void CotizacionesCapturadasSusFiltrosYAbrirUna()
        {
            int papel = Datos.Folios["cotización papel"], tornillos = Datos.Folios["cotización tornillos"], parcial = Datos.Folios["parcial"];
            using (var dialogos = new Dialogos())
            {
                var menu = AbrirMenu();
                SinMensajes(dialogos);
                var dgv = Campo<DataGridView>(menu, "dgvCotizacionesCapturadas");
                // The tab opens on quotes without a purchase order.
                Assert.True(Campo<RadioButton>(menu, "rbSinOrdenCompraCC").Checked);
                // the quotes captured in frmCapturaCotizacion, with their supplier and request
                var todas = Solo(Visibles(dgv, "cIDCotizacion"), papel, tornillos, parcial);
                // Sorted on both sides, so the tab's order of the quotes is not checked.
                Assert.Equal(Folios(papel, tornillos, parcial).OrderBy(f => f), todas.OrderBy(f => f));
                var fila = dgv.Rows[Fila(dgv, "cIDCotizacion", tornillos)];
                Assert.Equal(new[] { "Oficinas Modernas", Datos.Folios["tornillos"].ToString(), "201" }, new[] { "cProveedor", "cSolicitud", "cEstatusCaptura" }.Select(c => fila.Cells[c].Value.ToString()));
                // with the request's priority and department, who sent the quote (the user, on Beto's request), and the currency and amount of the capture
                Assert.Equal(new[] { "Media", "COMPRAS", "Administrador", "pesos" }, new[] { "cPrioridadCotizacion", "cDepartamento", "cComprador", "cMoneda" }.Select(c => fila.Cells[c].Value.ToString()));
                Assert.Equal(Datos.Importe("tornillos"), Convert.ToDecimal(fila.Cells["cImporte"].Value));
                // the one captured with a line without price has partials
                Marcar(menu, "chkbConParcialesCC", true, "chkbConParcialesCC_Click");
                Assert.Equal(Folios(parcial), Solo(Visibles(dgv, "cIDCotizacion"), papel, tornillos, parcial));
                Marcar(menu, "chkbSinCapturaCC", true, "chkbSinCapturaCC_Click");
                // Ticking "sin captura" unticks "con parciales": the two never stay ticked
                // together.
                Assert.False(Campo<CheckBox>(menu, "chkbConParcialesCC").Checked);
                // All three quotes were captured, so none is listed as lacking a capture.
                Assert.Empty(Solo(Visibles(dgv, "cIDCotizacion"), papel, tornillos, parcial));
                Marcar(menu, "chkbSinCapturaCC", false, "chkbSinCapturaCC_Click");
                // the quotes that the user sent, the one on Beto's request too
                Marcar(menu, "chkbMisCotizacionesCapturadas", true, "chkbMisCotizacionesCapturadas_Click");
                Assert.Equal(todas.OrderBy(f => f), Solo(Visibles(dgv, "cIDCotizacion"), papel, tornillos, parcial).OrderBy(f => f));
                Assert.All(dgv.Rows.Cast<DataGridViewRow>(), r => Assert.Equal("1", r.Cells["cIDUsuarioSolicitanteCotizado"].Value.ToString()));
                Marcar(menu, "chkbMisCotizacionesCapturadas", false, "chkbMisCotizacionesCapturadas_Click");
                SinMensajes(dialogos);
                // Still -1 afterwards means visto never ran.
                int lineas = -1;
                var captura = DobleClic<frmCapturaCotizacion>(menu, "dgvCotizacionesCapturadas", "dgvCotizacionesCapturadas_CellDoubleClick", Fila(dgv, "cIDCotizacion", papel), out _,
                    c => lineas = Campo<DataGridView>(c, "dgvDetalle").Rows.Count);
                Assert.Equal(papel, captura.idCotizacion);
                Assert.Equal(1, lineas);
            }
        }

        [Fact]
        public void OrdenesPorAutorizarMisOrdenesYAbrirUna()
        {
            int deAna = Datos.Folios["orden papel"], deBeto = Datos.Folios["orden tornillos"];
            using (var dialogos = new Dialogos())
            {
                var menu = AbrirMenu();
                SinMensajes(dialogos);
                var dgv = Campo<DataGridView>(menu, "dgvOrdenesCompraPorAutorizar");
                // the main user sees the orders made from quotes (in CONTPAQi, authorized in the capture or in the order's window)
                // by the users he authorizes, newest first, and their count
                Assert.Equal(Folios(deBeto, deAna), Solo(Visibles(dgv, "No_OC"), deAna, deBeto));
                Assert.Equal(dgv.Rows.Count.ToString(), Campo<Label>(menu, "lblCantidadOCPA").Text);
                // with the request's priority, its requester and project, the supplier and the amount that the capture saved for the quote
                var fila = dgv.Rows[Fila(dgv, "No_OC", deAna)];
                // Compared trimmed, so padding in the cells does not count.
                Assert.Equal(new[] { "Baja", "Administrador", "2" }, new[] { "cPrioridadOCPA", "cSolicitanteOCPA", "cIDProyectoOCPA" }.Select(c => fila.Cells[c].Value.ToString().Trim()));
                // Only the supplier's name after the dash is checked.
                Assert.EndsWith("-Oficinas Modernas", fila.Cells["cProveedorOCPA"].Value.ToString());
                Assert.Equal(Datos.Importe("papel"), Convert.ToDecimal(fila.Cells["cMontoOCPA"].Value));
                Marcar(menu, "chkMisOCPorAut", true);
                Assert.Equal(Folios(deAna), Solo(Visibles(dgv, "No_OC"), deAna, deBeto));
                Marcar(menu, "chkMisOCPorAut", false);
                var orden = DobleClic<frmOrdenCompra>(menu, "dgvOrdenesCompraPorAutorizar", "dgvOrdenesCompraPorAutorizar_CellDoubleClick", Fila(dgv, "No_OC", deAna), out _);
                Assert.Equal("Solo Uno", orden.modoInicio);   // the window loads the chosen order in this mode
                Assert.Equal(deAna, Campo<int>(orden, "idOrdenCompra"));
            }
        }

        // "Mis montos": of the OCs to authorize, only those within the user's amount range (the range he signs in frmMontos,
        // that the double-click on an OC checks) stay on screen; the top one among those that go.
        [Fact]
        public void MisMontosDejaLasOrdenesDentroDeSuRango()
        {
            int deAna = Datos.Folios["orden papel"], deBeto = Datos.Folios["orden tornillos"];
            decimal papel = Datos.Importe("papel"), tornillos = Datos.Importe("tornillos");
            Assert.True(papel < tornillos);
            // Admin's range runs from papel to papel + 1, e.g. papel 100 gives 100 to 101. The
            // invariant culture keeps the dot as the decimal separator on any machine.
            AdministracionTests.RangoDelUsuario("admin", "Administrador", papel.ToString(System.Globalization.CultureInfo.InvariantCulture), (papel + 1).ToString(System.Globalization.CultureInfo.InvariantCulture));
            using (var dialogos = new Dialogos())
            {
                var menu = AbrirMenu();
                var dgv = Campo<DataGridView>(menu, "dgvOrdenesCompraPorAutorizar");
                Assert.Equal(Folios(deBeto, deAna), Solo(Visibles(dgv, "No_OC"), deAna, deBeto));
                Marcar(menu, "chkbMisMontos", true, "chkbMisMontos_Click");
                Assert.Equal(Folios(deAna), Solo(Visibles(dgv, "No_OC"), deAna, deBeto));
                Assert.All(Visibles(dgv, "TOTAL").Select(decimal.Parse), t => Assert.Equal(papel, t));
                Marcar(menu, "chkbMisMontos", false, "chkbMisMontos_Click");
                // Unticking brings both orders back in their first order.
                Assert.Equal(Folios(deBeto, deAna), Solo(Visibles(dgv, "No_OC"), deAna, deBeto));
                SinMensajes(dialogos);
            }
        }

        [Fact]
        public void OrdenesAutorizadasSusFiltrosYAbrirUna()
        {
            int deAna = Datos.Folios["orden papel"], deBeto = Datos.Folios["orden tornillos"];
            using (var dialogos = new Dialogos())
            {
                var menu = AbrirMenu();
                SinMensajes(dialogos);
                var dgv = Campo<DataGridView>(menu, "dgvOrdenesAutorizadas");
                // the orders authorized in CONTPAQi, authorized by the user that made them, not yet supplied
                var mias = Folios(deAna, deBeto).OrderBy(f => f).ToArray();
                Assert.Equal(mias, Solo(Visibles(dgv, "No_OC"), deAna, deBeto).OrderBy(f => f));
                // with who authorized it, its status, supplier, CONTPAQi folio and the request's project
                var fila = dgv.Rows[Fila(dgv, "No_OC", deAna)];
                string folio;
                using (var conexion = Entorno.Conexion())
                    folio = new clsFunciones().getSelectQueryString("OrdenesCompra", "IDDocumentoComercial", "IDOrdenCompra = " + deAna, conexion);
                Assert.Equal(new[] { "Administrador", "AUTORIZADA", "Oficinas Modernas", folio, "Oficinas" }, new[] { "cCompradorOCA", "cEstatus", "cProveedorOCA", "cFolioComercial", "cProyecto" }.Select(c => fila.Cells[c].Value.ToString()));
                Marcar(menu, "chkFSurtidos", true);
                // None of these orders has been supplied, so none is left.
                Assert.Empty(Solo(Visibles(dgv, "No_OC"), deAna, deBeto));
                Marcar(menu, "chkFTodos", true);
                Marcar(menu, "chkFNoSurtidos", true);
                Assert.Equal(mias, Solo(Visibles(dgv, "No_OC"), deAna, deBeto).OrderBy(f => f));
                Marcar(menu, "chkFNoSurtidos", false);
                Assert.True(Campo<CheckBox>(menu, "chkFTodos").Checked);
                Marcar(menu, "chkOCAut", true);
                Assert.All(dgv.Rows.Cast<DataGridViewRow>(), r => Assert.Equal("1", r.Cells["cIDSolicitante"].Value.ToString()));
                Marcar(menu, "chkOCAut", false);
                Marcar(menu, "chkPedCot", true, "chkPedCot_Click");
                Assert.Equal(mias, Solo(Visibles(dgv, "No_OC"), deAna, deBeto).OrderBy(f => f));
                Marcar(menu, "chkPedCot", false, "chkPedCot_Click");
                SinMensajes(dialogos);
                var orden = DobleClic<frmOrdenCompra>(menu, "dgvOrdenesAutorizadas", "dgvOrdenesAutorizadas_CellDoubleClick", Fila(dgv, "No_OC", deBeto), out _);
                // Another mode than the one the to-authorize tab opens with ("Solo Uno").
                Assert.Equal("INICIO-CAPTURA-COTIZACION", orden.modoInicio);
                Assert.Equal(deBeto, Campo<int>(orden, "idOrdenCompra"));
            }
        }

        [Fact]
        public void RefrescoOcultarMaximizarFiltroPorProyectoYBuscarSolicitud()
        {
            // the refresh time chosen in the other-settings window is the menu's at its next opening
            using (var configuracion = AdministracionTests.AbrirMenu())
                AdministracionTests.EnForma<frmOtrasConfiguraciones>(() => Llamar(configuracion, "tsmiOtrasConfiguraciones_Click", null, EventArgs.Empty), f =>
                {
                    Campo<CheckBox>(f, "chkRefresh").Checked = true;
                    Campo<ComboBox>(f, "cbTiempo").SelectedItem = "15 min";
                    Llamar(f, "tsbGuardarOtrasConfig_Click", null, EventArgs.Empty);
                });
            frmMenuPrincipal menu;
            using (var dialogos = new Dialogos())
            {
                menu = AbrirMenu();
                SinMensajes(dialogos);
            }
            // 15 min = 15 × 60 × 1000 = 900000 ms.
            Assert.Equal(900000, menu.Refrescar.Interval);
            var solicitudes = Campo<DataGridView>(menu, "dgvSolicitudes");
            var solAut = Campo<DataGridView>(menu, "dgvSolicitudesAutorizadas");
            var cotizaciones = Campo<DataGridView>(menu, "dgvCotizacionesCapturadas");
            var porAutorizar = Campo<DataGridView>(menu, "dgvOrdenesCompraPorAutorizar");
            var autorizadas = Campo<DataGridView>(menu, "dgvOrdenesAutorizadas");
            int pendientes = solicitudes.Rows.Count, porCotizar = solAut.Rows.Count;
            // while the menu is open a request is saved and another one signed: the timer refreshes every tab
            int nueva = Datos.SolicitudGuardada(1, "P-01", "Cemento del menú", false);
            int firmada = Datos.SolicitudGuardada(1, "P-01", "Arena del menú", true);
            using (var dialogos = new Dialogos())
            {
                // Called directly instead of waiting 15 minutes for the timer.
                Llamar(menu, "Refrescar_Tick", null, EventArgs.Empty);
                // One more in each tab: the pending request goes to the first tab, and the signed
                // one to the authorized tab.
                Assert.Equal(pendientes + 1, solicitudes.Rows.Count);
                Assert.Contains(nueva.ToString(), Visibles(solicitudes, "cSolicitudS"));
                Assert.Equal(porCotizar + 1, solAut.Rows.Count);
                Assert.Contains(firmada.ToString(), Visibles(solAut, "cSolicitudA"));
                SinMensajes(dialogos);
            }
            // F5 refreshes the tab on screen
            int otra = Datos.SolicitudGuardada(Datos.Beto, "P-01", "Grava del menú", false);
            using (var dialogos = new Dialogos(DialogResult.OK, Anotar(ElegirProyectoOBuscar)))
            {
                // Index 0 is put on screen, and F5 then refreshes dgvSolicitudes.
                menu.lblCantidadSA.SelectedIndex = 0;
                // An empty Message: only the key decides what the menu does.
                Llamar(menu, "ProcessCmdKey", new Message(), Keys.F5);
                Assert.Contains(otra.ToString(), Visibles(solicitudes, "cSolicitudS"));
                // hide and show the totals, maximize and restore the panel
                Llamar(menu, "tsmiOcultar_Click", null, EventArgs.Empty);
                Assert.False(menu.lblCantidadSA.Visible);
                Llamar(menu, "tsmiOcultar_Click", null, EventArgs.Empty);
                Assert.True(menu.lblCantidadSA.Visible);
                Llamar(menu, "tsmiMaxMin_Click", null, EventArgs.Empty);
                Assert.Equal(DockStyle.Right, menu.lblCantidadSA.Dock);
                Llamar(menu, "tsmiMaxMin_Click", null, EventArgs.Empty);
                Assert.Equal(DockStyle.Fill, menu.lblCantidadSA.Dock);
                // every tab filtered by the project chosen in frmConsultaPaginado
                var pestañas = new[] { solicitudes, solAut, cotizaciones, porAutorizar, autorizadas };
                var antes = pestañas.Select(dgv => dgv.Rows.Count).ToArray();
                // Opens frmConsultaPaginado, where ElegirProyectoOBuscar picks P-01.
                Llamar(menu, "tsmiFilProyectos_Click", null, EventArgs.Empty);
                for (int i = 0; i < pestañas.Length; i++)
                {
                    var visibles = pestañas[i].Rows.Cast<DataGridViewRow>().Where(r => r.Visible).ToList();
                    Assert.NotEmpty(visibles);
                    Assert.All(visibles, r => Assert.Equal("1", Proyecto(r)));
                    // Fewer rows than before shows that the filter took rows out, not just kept
                    // the existing ones.
                    Assert.True(visibles.Count < antes[i]);
                }
                Assert.False(Campo<CheckBox>(menu, "chkMisSolAut").Enabled);
                // F6 looks a request up by its remark and opens the one picked, as the tab's double-click does
                Llamar(menu, "ProcessCmdKey", new Message(), Keys.F6);
                Assert.Equal(Folios(Datos.Folios["acero"]), encontradas);
                Assert.Equal(Datos.Folios["acero"].ToString(), abierta);
                SinMensajes(dialogos);
            }
        }

        static string Proyecto(DataGridViewRow r)
        {
            foreach (var columna in new[] { "cIDProyectoSA", "cIDProyectoCotizacion", "cIDProyectoOCPA", "cIDProyectoSolicitud", "cIDProyecto" })
                if (r.DataGridView.Columns.Contains(columna))
                    return r.Cells[columna].Value.ToString();
            // A grid with none of these columns gives null, and the caller's check then fails.
            return null;
        }

        /// <summary>
        /// Filled in by ElegirProyectoOBuscar while F6's dialogs are up. A new instance for each
        /// test starts them as null.
        /// </summary>
        string[] encontradas;
        string abierta;

        // frmConsultaPaginado: picks project P-01; FrmBuscarSolicitud: searches the request's remark, keeps the folios
        // found and opens the first; frmSolicitud: keeps the folio it opened.
        bool ElegirProyectoOBuscar(Form forma)
        {
            // Acts only on the top form that has finished loading; any other form is left for
            // later ticks.
            if (!Mostrada(forma) || Application.OpenForms.Cast<Form>().Last() != forma)
                return false;
            if (forma is frmConsultaPaginado)
            {
                var dgv = Campo<DataGridView>(forma, "dgvDatos");
                // In this popup, column 1 holds the project code.
                dgv.CurrentCell = dgv.Rows.Cast<DataGridViewRow>().First(r => r.Cells[1].Value.ToString() == "P-01").Cells[1];
                Llamar(forma, "tsbAceptar_Click", null, EventArgs.Empty);
                // Its accept button ends it, and false keeps the timer from closing it a second
                // time.
                return false;
            }
            // Only the first time the search window is seen, so later ticks leave it alone while
            // its accept runs.
            if (forma is FrmBuscarSolicitud && encontradas == null)
            {
                // A piece of the remark of the "acero" request that Datos saved.
                Campo<TextBox>(forma, "txtBuscar").Text = "estructural del men";
                Llamar(forma, "btnBuscar_Click", null, EventArgs.Empty);
                var dgv = Campo<DataGridView>(forma, "dgvSolicitudes");
                encontradas = dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()).ToArray();
                dgv.CurrentCell = dgv.Rows[0].Cells[0];
                // Posted, so the accept runs after this tick has returned; the frmSolicitud it
                // opens is then seen by a later tick.
                forma.BeginInvoke(new Action(() => Llamar(forma, "tsbAceptar_Click", null, EventArgs.Empty)));
                return false;
            }
            if (forma is frmSolicitud s)
            {
                abierta = s.solicitudConsultar;
                // true: the timer closes frmSolicitud with OK.
                return true;
            }
            return false;
        }

        // Each menu item that opens a form opens it (every form it opens is closed at once).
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
            // Every form is answered with Cancel rather than OK.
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
                        // Cleared for each item, so an item is judged only by what it opened.
                        abiertas.Clear();
                        // Messages from before this item are skipped in the licence check below.
                        int mensajesAntes = dialogos.Mensajes.Count;
                        var item = Campo<ToolStripMenuItem>(menu, opcion.Key);
                        // Forms shown without a modal loop are found by comparing OpenForms before
                        // and after the click.
                        var antes = Application.OpenForms.Cast<Form>().ToList();
                        // OnClick is protected, so it is invoked by reflection. A failure is
                        // recorded and the loop goes on to the next item.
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
                        // Any form of the expected type counts, even with other forms opened
                        // around it.
                        if (!abiertas.Contains(opcion.Value))
                            fallas.Add(opcion.Key + " abrió [" + string.Join(", ", abiertas) + "] en vez de " + opcion.Value);
                    }
                }
                finally { Application.ThreadException -= error; }
                // Every item is tried before the test fails, and all the failures and texts are
                // reported together.
                Assert.True(fallas.Count == 0, string.Join("\n", fallas) + "\n---- mensajes:\n" + string.Join("\n", dialogos.Mensajes));
            }
        }

        // Ayuda › Manual de usuario: the PDF beside the program is handed to the system's opener (here an
        // xdg-open put first on the PATH, which writes down what it was given).
        [Fact]
        public void ElManualSeEntregaAlProgramaQueAbreDocumentos()
        {
            // A fresh folder, named with a GUID, each time the test runs.
            string carpeta = Path.Combine(Path.GetTempPath(), "abridor_" + Guid.NewGuid().ToString("N")), recibido = Path.Combine(carpeta, "recibido");
            Directory.CreateDirectory(carpeta);
            // Writes a .tmp file and then renames it, so the test never reads a file that is only
            // half written.
            File.WriteAllText(Path.Combine(carpeta, "xdg-open"), "#!/bin/sh\necho \"$1\" > " + recibido + ".tmp && mv " + recibido + ".tmp " + recibido + "\n");
            // The script must be executable to be run from PATH.
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(carpeta, "xdg-open")).WaitForExit();
            string ruta = Environment.GetEnvironmentVariable("PATH");
            // Put first with Unix's ":" separator, so this xdg-open is found before any other.
            Environment.SetEnvironmentVariable("PATH", carpeta + ":" + ruta);
            try
            {
                using (var dialogos = new Dialogos())
                {
                    var menu = AbrirMenu();
                    Llamar(Campo<ToolStripMenuItem>(menu, "manualDeUsuarioToolStripMenuItem1"), "OnClick", EventArgs.Empty);
                    // Waits up to 200 × 50 ms = 10 s for the opener to run.
                    for (int i = 0; i < 200 && !File.Exists(recibido); i++) Thread.Sleep(50);
                    // Trim drops the newline that echo adds.
                    Assert.Equal(Path.Combine(Entorno.Carpeta, "ManualUsuarioSistemaPresupuesto.pdf"), File.ReadAllText(recibido).Trim());
                    SinMensajes(dialogos);
                }
            }
            finally
            {
                // Restored even when the test fails, since PATH applies to the whole process and
                // to later tests.
                Environment.SetEnvironmentVariable("PATH", ruta);
                Directory.Delete(carpeta, true);
            }
        }

        // The search popup behind clsFunciones.getSelectQueryBusqueda: the callers ask it for one column
        // (frmCapturaCotizacion, frmCotizar, frmSolicitud…); the user filters by text and double-clicks a row.
        [Theory]
        [InlineData("IDPROYECTO", "2", 2)]
        [InlineData("IDPROYECTO, CODIGO, NOMBRE", "ofi", 2)]
        public void LaBusquedaDevuelveElRenglonElegido(string columnas, string texto, int esperado)
        {
            var visibles = new List<string>();
            using (var dialogos = new Dialogos(DialogResult.OK, Anotar(f =>
            {
                if (!(f is frmResultadoConsulta r) || !Mostrada(f)) return false;
                // Setting Text filters the grid at once, so the rows are read right after.
                Campo<TextBox>(r, "txtBuscar").Text = texto;
                var dgv = Campo<DataGridView>(r, "dgridConsulta");
                visibles.AddRange(dgv.Rows.Cast<DataGridViewRow>().Select(x => x.Cells[0].Value.ToString()));
                dgv.CurrentCell = dgv.Rows[0].Cells[0];
                // The double-click takes row 0 and ends the popup itself, hence false.
                Llamar(r, "dgridConsulta_DoubleClick", dgv, EventArgs.Empty);
                return false;
            })))
            using (var conexion = Entorno.Conexion())
            {
                // Limits the popup to ids below 100, in id order.
                int id = new clsFunciones().getSelectQueryBusqueda("PROYECTOS", columnas, "IDPROYECTO < 100 ORDER BY IDPROYECTO", conexion);
                Assert.Equal(new[] { esperado.ToString() }, visibles);
                Assert.Equal(esperado, id);
                SinMensajes(dialogos);
            }
        }

        // A term with a wildcard or a bracket in it is searched as typed: "50% x" matches no project, and the popup stays up.
        [Fact]
        public void LaBusquedaTomaLosComodinesComoTexto()
        {
            var visibles = new List<int>();
            using (var dialogos = new Dialogos(DialogResult.OK, Anotar(f =>
            {
                if (!(f is frmResultadoConsulta r) || !Mostrada(f)) return false;
                var dgv = Campo<DataGridView>(r, "dgridConsulta");
                // As LIKE patterns, "[P]-01" would match P-01 and "50% x" would match any text
                // from 50 to x. Searched as text, both give 0.
                foreach (string texto in new[] { "50% x", "[P]-01", "P-01" })
                {
                    Campo<TextBox>(r, "txtBuscar").Text = texto;
                    visibles.Add(dgv.Rows.Count);
                }
                // Its close button ends it, and false keeps the timer out.
                Llamar(r, "tsbcerrarBusqueda_Click", r, EventArgs.Empty);
                return false;
            })))
            using (var conexion = Entorno.Conexion())
            {
                new clsFunciones().getSelectQueryBusqueda("PROYECTOS", "IDPROYECTO, CODIGO, NOMBRE", "IDPROYECTO < 100 ORDER BY IDPROYECTO", conexion);
                Assert.Equal(new[] { 0, 0, 1 }, visibles);
                SinMensajes(dialogos);
            }
        }
    }

    // Rows of the menu's tabs: two users (Ana, the main user, and Beto, made in frmUsuarios with the permission to send quotes) and two projects, with the
    // catalogs of other systems that some tabs join;
    // the documents are made by the program's own jobs: requests saved in frmSolicitud (pending, or signed and so
    // authorized), quotes for the authorized ones captured in frmCapturaCotizacion and turned into orders in CONTPAQi
    // (authorized by the capture, or signed in the order's window).
    static class Datos
    {
        /// <summary>
        /// Static, so the rows are made once per run however many MenuTests instances there are.
        /// </summary>
        static bool sembrado;
        public static readonly Dictionary<string, int> Folios = new Dictionary<string, int>();
        public static int Beto;

        public static void Sembrar()
        {
            if (sembrado) return;
            // Set before seeding, so a seed that throws midway is not run a second time.
            sembrado = true;
            string hoy = DateTime.Today.ToString("yyyy-MM-dd");
            Func<int, string> dia = n => DateTime.Today.AddDays(-n).ToString("yyyy-MM-dd");
            // the department COMPRAS and the signer of requests (SolicitudesTests); Beto sends quotes (permissions window)
            SolicitudesTests.Datos();
            using (var menu = AdministracionTests.AbrirMenu())
            {
                AdministracionTests.AgregarUsuario(menu, "beto", "Beto Almacén", "Beto.123", null, "COMPRAS");
                AdministracionTests.Permisos(menu, "beto", "chkEnvioCotizacion");
            }
            // quienes firman los rangos de montos (frmMontos no abre sin ellos)
            using (var menu = AdministracionTests.AbrirMenu())
                AdministracionTests.SembrarFirmasDeMontos(menu);
            // Beto's id is read back because frmUsuarios assigns it.
            using (var conexion = Entorno.Conexion())
                Beto = new clsFunciones().getSelectQueryInt("Presupuesto_Usuario", "idUsuario", "Usuario = 'beto'", conexion);
            // One batch. IF NOT EXISTS and IF/ELSE keep or update rows for user 1 that are already
            // there.
            Entorno.Ejecutar(@"
INSERT INTO PROYECTOS (IDPROYECTO, CODIGO, NOMBRE) VALUES (1, 'P-01', 'Nave industrial');
INSERT INTO PROYECTOS (IDPROYECTO, CODIGO, NOMBRE) VALUES (2, 'P-02', 'Oficinas');
INSERT INTO To_Verificar_Permiso (Usuario, Numero_Solicitante) VALUES (1, 'SOL|OC|VER|COTIZACION');
INSERT INTO GralPermisos (Descripcion) VALUES ('Usuarios');
INSERT INTO GralPermisoUsuario (IdUsuario, IdPermiso, NuevoActivo, BorrarActivo, CambiosActivo, ImprimirActivo) VALUES (1, 1, 1, 1, 1, 1);
INSERT INTO tt_budget (tt_id, Cost, Budget, yr) VALUES (9039, 'M1', 'Menú', 2039);
IF NOT EXISTS (SELECT * FROM PARAusuario WHERE IdUsuario = 1) INSERT INTO PARAusuario (IdUsuario, CodDepartamento) VALUES (1, 'CMP');
INSERT INTO COMCOTcabecera (CotSOLNUM, CotPROVEEDOR, CotFECHA, ObsAnalistaCom, CotDESCRIPCION, IDESTATUS, CotSTATUS, CodDEPARTAMENTO) VALUES (71, 'Papelería del Centro', GETDATE(), '', 'Hojas', 1, 1, 'CMP');
INSERT INTO COMCOTdetalle (CotNUM, CotIMPORTE) VALUES ((SELECT MAX(CotNUM) FROM COMCOTcabecera), 120);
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
");
            CotizacionesTests.Foliar();
            Folios["material"] = SolicitudGuardada(1, "P-01", "Material de oficina del menú", false);
            Folios["acero"] = SolicitudGuardada(Beto, "P-02", "Acero estructural del menú", false);
            // The "papel" request gets priority Baja, which the to-authorize tab shows for its
            // order.
            Folios["papel"] = SolicitudGuardada(1, "P-02", "Papel bond del menú", true, s => Campo<ComboBox>(s, "cmbPrioridad").SelectedItem = "Baja");
            Folios["tornillos"] = SolicitudGuardada(Beto, "P-01", "Tornillería del menú", true);
            // Line totals on the 20 units are 20 × 5 = 100 against 20 × 6 = 120, so papel costs
            // less than tornillos, as MisMontos checks.
            foreach (var (solicitud, precio) in new[] { ("papel", "5"), ("tornillos", "6") })
            {
                // Ana's order authorized by the capture; Beto's left to authorize and signed in the order's window
                Folios["orden " + solicitud] = OrdenesTests.OrdenDeCotizacion(solicitud == "papel", Folios[solicitud], precio);
                if (solicitud == "tornillos")
                    OrdenesTests.AutorizarPorPrioridad(Folios["orden " + solicitud]);
                using (var conexion = Entorno.Conexion())
                    Folios["cotización " + solicitud] = new clsFunciones().getSelectQueryInt("OrdenesCompra", "IDCotizacion", "IDOrdenCompra = " + Folios["orden " + solicitud], conexion);
            }
            // a quote captured with a line without price
            Folios["parcial"] = CotizacionesTests.CotizacionPorCapturar();
            // The "0" is the line without a price that makes the quote partial.
            CotizacionesTests.CapturarPrecios(Folios["parcial"], new[] { "5", "0" });
        }

        // The amount that the capture saved for the quote of the request.
        public static decimal Importe(string solicitud)
        {
            using (var conexion = Entorno.Conexion())
                return Convert.ToDecimal(new System.Data.SqlClient.SqlCommand("SELECT IMPORTE FROM COTIZACION_C WHERE ID_COT_C = " + Folios["cotización " + solicitud], conexion).ExecuteScalar());
        }

        // A request of 20 packs of paper saved in frmSolicitud (SolicitudesTests), for the project picked; signed by Luis when firmar
        // (AUTORIZADA), else PENDIENTE. Returns the folio.
        public static int SolicitudGuardada(int usuario, string proyecto, string observaciones, bool firmar, Action<frmSolicitud> antes = null) =>
            SolicitudesTests.SolicitudGuardada("P001", "Hojas carta", observaciones, firmar, usuario, proyecto, "20", antes);
    }
}
