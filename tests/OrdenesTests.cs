/*
 * Builds purchase orders from captured quotations through OrdenDeCotizacion, then checks how the
 * main menu and the order window authorize, reject, sign, print, e-mail, cancel lines of, requote
 * and reactivate them. It also covers related reports and the settlement of committed amounts.
 * Modal windows are driven through a Dialogos filter: Atender and AbrirOrden queue the test's
 * actions with BeginInvoke once a window has a handle, so the helper keeps answering message boxes
 * meanwhile, and exceptions are carried out and rethrown. Grid tabs are fed DataTables built by
 * hand and their handlers are invoked by reflection. Several helpers undo the rows they insert in
 * finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static Sistema_Presupuesto.Tests.Reflexion;

namespace Sistema_Presupuesto.Tests
{
    public class OrdenesTests
    {
        // Ventanas de pruebas anteriores que se cerraron: su cierre se atiende antes de abrir otras.
        public OrdenesTests()
        {
            // xUnit creates a new instance of the class for every test, so this runs before each
            // test in the class.
            Entorno.AtenderCierres();
        }

        /// <summary>
        /// Public and non-public instance members, so that designer fields and private handlers are
        /// found.
        /// </summary>
        const BindingFlags Todo = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Resets the access settings first and then opens the menu as the given user, with a fixed
        /// "yyyyMMdd" date format. The refresh flag is false and the notice flag is true, in the
        /// same argument positions NucleoTests fills from the saved settings.
        /// </summary>
        static frmMenuPrincipal AbrirMenu(int idUsuario = 1)
        {
            Entorno.ConfigurarAcceso();
            var menu = new frmMenuPrincipal(idUsuario, "yyyyMMdd", Entorno.Empresa, "", "Empresa", false, true);
            menu.setDatosUsuario("admin", idUsuario);
            menu.Show();
            return menu;
        }

        /// <summary>
        /// Unwraps TargetInvocationException so the handler's own exception, including an assertion
        /// failure inside a callback, reaches xUnit unchanged. Unlike the NucleoTests helper, this
        /// one passes the arguments exactly as given.
        /// </summary>
        static object Llamar(object forma, string metodo, params object[] args)
        {
            try { return forma.GetType().GetMethod(metodo, Todo).Invoke(forma, args); }
            catch (TargetInvocationException ex) { throw ex.InnerException; }
        }

        /// <summary>
        /// Passes (null, EventArgs.Empty) so that any event handler can be invoked as if its
        /// control had been clicked.
        /// </summary>
        static void Clic(object forma, string manejador) => Llamar(forma, manejador, null, EventArgs.Empty);


        [Fact]
        public void OrdenCompraParaUnProveedorAbreConSusCatalogos()
        {
            // Adds an active supplier that the order window must offer.
            Entorno.Ejecutar("INSERT INTO proveedores (nombre, activo) VALUES ('Tornillería del Norte', 1)");
            List<string> proveedores = null;
            using (var d = new Dialogos(DialogResult.OK, f =>
            {
                // Any other window is left to the helper. For the order window, the supplier names
                // are read from the combo's bound DataRowView items before the helper closes it.
                if (!(f is frmOrdenCompra)) return true;
                var combo = (ComboBox)f.Controls.Find("cmbProveedores", true).Single();
                proveedores = combo.Items.Cast<DataRowView>().Select(r => r["nombre"].ToString()).ToList();
                return true;
            }))
            using (var menu = AbrirMenu())
            {
                // Clears any messages shown while the menu opened, so only those caused by the
                // click are compared.
                d.Mensajes.Clear();
                Clic(menu, "tsmiCrearOrdenesCompra_Click");
                Assert.Equal(new string[0], d.Mensajes);
                Assert.Contains("Tornillería del Norte", proveedores);
            }
        }

        // Los renglones de la pestaña de órdenes por autorizar, tal como los leen sus opciones del menú.
        static void MarcarOrdenes(frmMenuPrincipal menu, params int[] ordenes)
        {
            // la consulta de la pestaña da la orden en No_OC; la casilla "Sel." y la solicitud son columnas de la pestaña
            var dt = new DataTable();
            // The tab's query puts the order id in No_OC, so this is the only bound column the
            // handlers need.
            dt.Columns.Add("No_OC", typeof(int));
            var solicitudes = new List<int>();
            using (SqlConnection con = Entorno.Conexion())
            {
                // Reads every order header ordered by id, so row i of the table and entry i of
                // solicitudes describe the same order.
                var lector = new SqlCommand("SELECT IDPSPROADMMATOPERACIONEncabezado, ID_SOLICITUD FROM PS_ProAdmMatOperacionEncabezado ORDER BY 1", con).ExecuteReader();
                while (lector.Read())
                {
                    dt.Rows.Add(lector.GetInt32(0));
                    solicitudes.Add(lector.GetInt32(1));
                }
            }
            var grid = Campo<DataGridView>(menu, "dgvOrdenesCompraPorAutorizar");
            // Binding creates one grid row per order. The tab's own unbound columns are then
            // filled row by row.
            grid.DataSource = dt;
            for (int i = 0; i < grid.Rows.Count; i++)
            {
                // With rows for oc1, oc2 and oc3 and ordenes = {oc1, oc3}, the selection cells
                // become true, false, true.
                grid.Rows[i].Cells["cSeleccionarOCPA"].Value = ordenes.Contains((int)dt.Rows[i]["No_OC"]);
                grid.Rows[i].Cells["cSolicitudOCPA"].Value = solicitudes[i];
            }
        }

        [Fact]
        public void AutorizarOrdenesMarcadas_UnaAutorizacionPorUsuarioYOrden()
        {
            int oc1 = OrdenDeCotizacion(false), oc2 = OrdenDeCotizacion(false), oc3 = OrdenDeCotizacion(false);
            using (var d = new Dialogos(DialogResult.Yes))
            using (var menu = AbrirMenu())
            {
                // The orders are marked and authorized twice, and each one is marked again before
                // the second run. Every count below must still be at most one, so a repeated
                // authorization adds no second row.
                MarcarOrdenes(menu, oc1, oc3);
                d.Mensajes.Clear();
                Clic(menu, "tsmiAutorizarOrdenes_Click");
                MarcarOrdenes(menu, oc1, oc3);
                Clic(menu, "tsmiAutorizarOrdenes_Click");
                Assert.Contains("Se generó la Orden de Compra Sactisfactoriamente", d.Mensajes);
            }
            using (SqlConnection con = Entorno.Conexion())
            {
                // Counts the authorization rows that user 1 has for one order.
                Func<int, int> autorizaciones = oc => Convert.ToInt32(new SqlCommand("SELECT COUNT(*) FROM PS_LicOperacionComprasAutorizador WHERE ID_USUARIO = 1 AND ID_OPERACION = " + oc, con).ExecuteScalar());
                Assert.Equal(1, autorizaciones(oc1));
                Assert.Equal(0, autorizaciones(oc2));
                Assert.Equal(1, autorizaciones(oc3));
            }
        }

        [Fact]
        public void OtrosReportesSinElProgramaDeReportesLoDice()
        {
            using (var d = new Dialogos())
            using (var menu = AbrirMenu())
            {
                d.Mensajes.Clear();
                Clic(menu, "tsmiOtrosReportes_Click");
                // Only the start of the message is fixed, so the rest of its text may vary.
                Assert.Contains(d.Mensajes, m => m.StartsWith("El programa de reportes (Crystal Reports PRO"));
            }
        }

        [Fact]
        public void ReporteDeOrdenesDeCompra()
        {
            // The order is created already authorized, so it appears in the purchase-order report.
            int oc = OrdenDeCotizacion();
            DataGridView grid = null;
            // The report grid is captured when frmReporte2 appears, and the helper then closes the
            // window.
            using (var d = new Dialogos(DialogResult.OK, f => { if (f is frmReporte2) grid = (DataGridView)f.Controls.Find("dgvReporte", true).Single(); return true; }))
            using (var menu = AbrirMenu())
            {
                Clic(menu, "tsmiReportesOrdenesCompra_Click");
                // Single fails unless the report lists this order exactly once.
                DataRow orden = ((DataTable)grid.DataSource).Rows.Cast<DataRow>().Single(r => r["Orden de compra"].ToString() == oc.ToString());
                // The default quotation of 10 sheets at 5 and 20 pens at 2 gives a subtotal of 90,
                // 16 % tax of 14.4 and a total of 104.4, in the reference form "REF-" plus the
                // request id.
                Assert.Equal("REF-" + orden["Solicitud"] + "|PESOS|90|14.4|104.4|AUTORIZADA", string.Join("|", orden["Referencia"], orden["Moneda"], orden["SubTotal"], orden["IVA"], orden["Total"], orden["Estatus"]));
            }
        }

        // La empresa del sistema contable que abre el programa: una carpeta con el nombre de la base de datos de la empresa.
        static string CarpetaContable() => System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Contpaqi", Entorno.Empresa);

        // Una orden que hace el programa desde una cotización capturada, abierta desde el menú (el trabajo 32, lo que sigue a la revisión
        // de la licencia de la captura): la cotización de Oficinas Modernas (de la solicitud autorizada dada, o de una nueva de 10 hojas y
        // 20 plumas) se captura a los precios dados (5 y 2, con IVA de 16 %) con la referencia de su solicitud y, autorizada, se da de alta
        // en CONTPAQi (GenerarOCComercial1); si no, queda por autorizar, como cuando le faltan firmas (GenerarOrdendeCompraSQL(0, "DOC01")).
        internal static int OrdenDeCotizacion(bool autorizada = true, int solicitud = 0, params string[] precios)
        {
            // With solicitud 0 this captures a brand-new request, so the real request id is read
            // back from the quotation.
            int cotizacion = CotizacionesTests.CotizacionPorCapturar(solicitud);
            using (SqlConnection con = Entorno.Conexion())
                solicitud = Convert.ToInt32(new SqlCommand("SELECT IDSolicitudCot FROM Cotizaciones WHERE IDCotizacion = " + cotizacion, con).ExecuteScalar());
            // The prices default to 5 and 2. The callback runs inside the capture window and
            // either posts the order to the accounting system with the window's own amount or
            // leaves it pending authorization.
            var mensajes = CotizacionesTests.CapturarPrecios(cotizacion, precios.Length > 0 ? precios : new[] { "5", "2" }, f =>
            {
                if (autorizada) Llamar(f, "GenerarOCComercial1", Convert.ToDouble(Campo<Control>(f, "txtImporte").Text));
                else Llamar(f, "GenerarOrdendeCompraSQL", 0, "DOC01");
            }, "REF-" + solicitud);
            int oc, documento;
            using (SqlConnection con = Entorno.Conexion())
            using (var lector = new SqlCommand("SELECT IDOrdenCompra, ISNULL(IDDocumentoComercial, 0) FROM OrdenesCompra WHERE IDCotizacion = " + cotizacion, con).ExecuteReader())
            {
                // Throws with the captured messages when the capture produced no order, so the
                // failure says why.
                if (!lector.Read()) throw new Exception("La captura no hizo la orden de la cotización " + cotizacion + ": " + string.Join(" | ", mensajes));
                oc = lector.GetInt32(0);
                documento = lector.GetInt32(1);
            }
            if (autorizada)
            {
                // CONTPAQi guarda sus productos y los movimientos del documento en sus tablas de la base de la empresa, donde los lee el
                // programa; su sustituto los deja en archivos: se copian a esas tablas.
                string[] movimientos = System.IO.File.ReadAllLines(System.IO.Path.Combine(CarpetaContable(), "movimientos.txt"));
                string[] productos = System.IO.File.ReadAllLines(System.IO.Path.Combine(CarpetaContable(), "productos.txt"));
                // The first line of each file is a header, so every field is looked up by its
                // column name rather than by position.
                var columna = movimientos[0].Split('\t').ToList();
                var columnaProducto = productos[0].Split('\t').ToList();
                // Earlier movements of the document are deleted first, so the copy does not
                // duplicate rows.
                Entorno.Ejecutar("DELETE FROM admMovimientos WHERE CIDDOCUM01 = " + documento);
                foreach (string[] m in movimientos.Skip(1).Select(l => l.Split('\t')).Where(m => m[columna.IndexOf("CIDDOCUMENTO")] == documento.ToString()))
                {
                    string producto = m[columna.IndexOf("CIDPRODUCTO")];
                    // When a product appears several times in the file, Last picks the most
                    // recently written line.
                    string[] p = productos.Select(l => l.Split('\t')).Last(x => x[columnaProducto.IndexOf("CIDPRODUCTO")] == producto);
                    // Each product row is replaced, then given a fixed unit of PIEZA with unit id
                    // 1.
                    Entorno.Ejecutar("DELETE FROM admProductos WHERE CIDPRODUCTO = " + producto + "; INSERT INTO admProductos (CIDPRODUCTO, CCODIGOPRODUCTO, CNOMBREPRODUCTO, CUNIDADBASE, CIDUNIDADBASE) VALUES (" + producto + ", '" + p[columnaProducto.IndexOf("CCODIGOPRODUCTO")] + "', '" + p[columnaProducto.IndexOf("CNOMBREPRODUCTO")] + "', 'PIEZA', 1)");
                    // Links each movement to the document and its product, which is where the
                    // program reads order lines from.
                    Entorno.Ejecutar("INSERT INTO admMovimientos (CIDMOVIMIENTO, CIDDOCUM01, idProducto) VALUES (" + m[columna.IndexOf("CIDMOVIMIENTO")] + ", " + documento + ", " + producto + ")");
                }
            }
            return oc;
        }


        [Fact]
        public void AutorizarYCrearEnCONTPAQi()
        {
            // antes, una orden del mismo proveedor con otras notas, que queda por enviar, y otra rechazada en su ventana, que marcada no se envía
            OrdenDeCotizacion(false);
            int rechazada = OrdenDeCotizacion(false), oc = OrdenDeCotizacion(false);
            // Without any authorization rule the order window cannot authorize or reject, so one
            // is ensured first.
            ReglaDeAutorizacion();
            RechazarEnVentana(rechazada);
            string documentos = System.IO.Path.Combine(CarpetaContable(), "documentos.txt");
            using (var d = new Dialogos(DialogResult.Yes))
            using (var menu = AbrirMenu())
            {
                // The send menu item must be enabled for user 1.
                Assert.True(Campo<ToolStripMenuItem>(menu, "tsmiEnvComercial").Enabled);
                // Marks the rejected order together with the pending one; only the pending one may
                // be posted.
                MarcarOrdenes(menu, rechazada, oc);
                d.Mensajes.Clear();
                Clic(menu, "tsmiEnvComercial_Click");
                Assert.Contains("Se generó la Orden de Compra Sactisfactoriamente", d.Mensajes);
                // ya está en CONTPAQi: marcada otra vez, no se envía de nuevo
                int enviados = System.IO.File.ReadAllLines(documentos).Length;
                MarcarOrdenes(menu, oc);
                Clic(menu, "tsmiEnvComercial_Click");
                Assert.Equal(enviados, System.IO.File.ReadAllLines(documentos).Length);
            }
            Assert.Contains("P001", System.IO.File.ReadAllText(System.IO.Path.Combine(CarpetaContable(), "movimientos.txt")));
            // The posted order becomes AUTORIZADA and the rejected one keeps RECHAZADA.
            Assert.Equal("AUTORIZADA|RECHAZADA", Estatus(oc) + "|" + Estatus(rechazada));
            // su documento lleva las notas de su cotización (su referencia), y la orden guarda su serie y folio
            var filas = System.IO.File.ReadAllLines(documentos).Select(l => l.Split('\t')).ToList();
            var columna = filas[0].ToList();
            using (SqlConnection con = Entorno.Conexion())
            using (var lector = new SqlCommand("SELECT IDDocumentoComercial, IDComercial FROM OrdenesCompra WHERE IDOrdenCompra = " + oc, con).ExecuteReader())
            {
                Assert.True(lector.Read());
                string[] documento = filas.Single(x => x[columna.IndexOf("CIDDOCUMENTO")] == lector.GetInt32(0).ToString());
                // The document's observations must carry the quotation's reference, and
                // IDComercial must hold the document's series followed by its folio.
                Assert.Equal(Referencia(oc) + "|" + documento[columna.IndexOf("CSERIEDOCUMENTO")] + documento[columna.IndexOf("CFOLIO")], documento[columna.IndexOf("COBSERVACIONES")] + "|" + lector.GetString(1));
            }
        }

        [Fact]
        public void RevisarUnaOrden_SoloDentroDelMontoDelUsuario()
        {
            // quien revisa: un usuario con permiso de órdenes de compra en la ventana de permisos
            int revisa = AdministracionTests.UsuarioConPermisos("jrevisa", "Julia Revisa", "chkOrdenCompra");
            AdministracionTests.RangoDelUsuario("jrevisa", "Julia Revisa", "0", "5000");   // su rango de montos, en frmMontos
            int oc1 = OrdenDeCotizacion(false), oc2 = OrdenDeCotizacion(false);
            var abiertas = new List<int>();
            using (var d = new Dialogos(DialogResult.OK, f =>
            {
                if (f is frmOrdenCompra) abiertas.Add(Campo<int>(f, "idOrdenCompra"));
                return true;
            }))
            using (var menu = AbrirMenu(revisa))
            {
                // Only the columns the double-click handler reads are built; every value except
                // Conimptos is text.
                var dt = new DataTable();
                foreach (string c in new[] { "No_OC", "Total", "Conimptos", "factor", "IdCotizacion", "idProveedor", "EmpresaGASFECOM", "DigitoVerificador" })
                    dt.Columns.Add(c, c == "Conimptos" ? typeof(bool) : typeof(string));   // Conimptos: columna bit de la pestaña
                dt.Rows.Add(oc1.ToString(), "4000", true, "1.16", "3", "900", "", "");   // 4,640 con impuestos: dentro del límite
                dt.Rows.Add(oc2.ToString(), "4500", true, "1.16", "3", "900", "", "");   // 5,220 con impuestos: fuera del límite
                var grid = Campo<DataGridView>(menu, "dgvOrdenesCompraPorAutorizar");
                // Each row is double-clicked in turn with the grid rebound first, because the tab
                // is read again when the order window closes.
                foreach (int renglon in new[] { 0, 1 })
                {
                    grid.DataSource = null;   // la pestaña se vuelve a leer al cerrar la ventana de la orden
                    grid.DataSource = dt;
                    grid.CurrentCell = grid.Rows[renglon].Cells["No_OC"];
                    // The handler is called with the row made current and with matching event
                    // arguments for column 0.
                    Llamar(menu, "dgvOrdenesCompraPorAutorizar_CellDoubleClick", grid, new DataGridViewCellEventArgs(0, renglon));
                }
            }
            // Only the order inside the reviewer's range opens a window.
            Assert.Equal(new[] { oc1 }, abiertas);
        }

        // La orden dentro del sistema de firmas: su monto (104.40) pasa del mínimo con firmas y pide una firma. Se quita al terminar.
        static List<string> ConFirmas(int oc, Func<List<string>> accion)
        {
            // The order's sign-off row carries an amount of 100, below the order's 104.40.
            Entorno.Ejecutar("INSERT INTO OCR_Autorizacion (OCR_IDOrdenCompra, OCR_Monto, OCR_NoAutorizadores, OCR_IDEstatus) VALUES (" + oc + ", 100, 0, '')");
            // One signature rule for orders, covering amounts from 0 to 1,000,000.
            Entorno.Ejecutar("INSERT INTO SISPRESUPUESTOS_FIRMAS (TIPO_DOCUMENTO, MONTO_INICIAL, MONTO_FINAL, FIRMAS) VALUES ('OC', 0, 1000000, 1)");
            try { return accion(); }
            finally
            {
                Entorno.Ejecutar("DELETE FROM OCR_Autorizacion WHERE OCR_IDOrdenCompra = " + oc);
                Entorno.Ejecutar("DELETE FROM SISPRESUPUESTOS_FIRMAS WHERE TIPO_DOCUMENTO = 'OC' AND MONTO_FINAL = 1000000");
                Entorno.Ejecutar("DELETE FROM tb_FlujoUsuario WHERE IDUsuario = 1 AND DPC_Prioridad = 1");
            }
        }

        // Autoriza la orden en su ventana el usuario 1, autorizador de prioridad 1: sin pasar por la ventana de firmas.
        internal static List<string> AutorizarPorPrioridad(int oc)
        {
            return ConFirmas(oc, () =>
            {
                // Makes user 1 a priority-1 authorizer for department 1 with amount '0', only for
                // the length of this call.
                Entorno.Ejecutar("INSERT INTO tb_FlujoUsuario (IDUsuario, IDDepartamento, Monto, DPC_Prioridad) VALUES (1, 1, '0', 1)");
                // The filter keeps the signature window away from the helper, which answers every
                // other window and message box with Yes.
                return AbrirOrden(oc, f => Clic(f, "tsbAutorizarOC_Click"), DialogResult.Yes, f => !(f is FrmFirmaAutoriza));
            });
        }

        static int Firmas(int oc, int usuario)
        {
            // Counts the signatures that one user has on one order.
            using (SqlConnection con = Entorno.Conexion())
                return Convert.ToInt32(new SqlCommand("SELECT COUNT(*) FROM tb_OrdenCompraAutorizacion WHERE IDUsuario = " + usuario + " AND IDOrdenCompra = " + oc, con).ExecuteScalar());
        }

        // Quien no es autorizador de prioridad manda la orden a firmar: un firmante del departamento de la orden firma en la
        // ventana de firmas y, con la firma que pide el monto, la orden se da de alta en CONTPAQi.
        [Fact]
        public void ReglaFirmas_ElFirmanteFirmaYLaOrdenSeAutoriza()
        {
            int oc = OrdenDeCotizacion(false);
            string carpeta = CarpetaContable();
            string firmantes = null;
            Exception falla = null;
            Form ventanaFirmas = null;
            // When the signature window opens, records the listed signers, selects a department
            // signer's row, clicks its cell 2, types that signer's name and password and signs.
            var firmar = Atender<FrmFirmaAutoriza>(f =>
            {
                ventanaFirmas = f;
                var usuarios = Campo<DataGridView>(f, "dgvUsuariosFirma");
                firmantes = string.Join(",", usuarios.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["USUARIO"].Value));
                int luis = usuarios.Rows.Cast<DataGridViewRow>().First(r => "luis".Equals(r.Cells["USUARIO"].Value)).Index;
                usuarios.CurrentCell = usuarios.Rows[luis].Cells[2];
                Llamar(f, "dgvUsuariosFirma_CellClick", usuarios, new DataGridViewCellEventArgs(2, luis));
                Campo<TextBox>(f, "txtUsuario").Text = "luis";
                Campo<TextBox>(f, "txtFirma").Text = "luis24";
                Clic(f, "btnAutorizarFirma_Click");
            }, ex => falla = ex);
            // Opening the order from a user who is not a priority authorizer leads to the
            // signature window, driven by the callback above.
            var mensajes = ConFirmas(oc, () => AbrirOrden(oc, f => Clic(f, "tsbAutorizarOC_Click"), DialogResult.Yes, firmar));
            ventanaFirmas.Dispose();   // la ventana de la orden no libera la de firmas
            // An exception from inside the signature window was only recorded, so it is rethrown
            // here.
            if (falla != null) throw falla;
            // The order is first sent for signing and then, once the signature is given, posted,
            // in that order.
            Assert.Equal(new[] { "Se remitió la orden de compra.", "La OC se generó exitosamente" }, mensajes);
            int luis;
            using (SqlConnection con = Entorno.Conexion())
            {
                luis = Convert.ToInt32(new SqlCommand("SELECT idUsuario FROM Presupuesto_Usuario WHERE Usuario = 'luis'", con).ExecuteScalar());
                // los del departamento de la solicitud, COMPRAS (admin, luis y los que otras pruebas dieron de alta en él)
                Assert.Contains("admin,luis", firmantes);
                // Counting the listed users who belong to COMPRAS must give the length of the
                // list, so the window shows only that department's users.
                Assert.Equal(firmantes.Split(',').Length, Convert.ToInt32(new SqlCommand("SELECT COUNT(*) FROM Presupuesto_Usuario U INNER JOIN Presupuesto_Depto D ON D.idDepartamento = U.idDepartamento WHERE D.Nombre_Departamento = 'COMPRAS' AND U.Usuario IN ('" + firmantes.Replace(",", "','") + "')", con).ExecuteScalar()));
            }
            Assert.True(Firmas(oc, luis) > 0);
            Assert.Equal("Autorizada", Estatus(oc));
            // The posted document in the accounting files carries the order's reference.
            Assert.Contains(Referencia(oc), System.IO.File.ReadAllText(System.IO.Path.Combine(carpeta, "documentos.txt")));
        }

        // Doble clic en la pestaña de órdenes por autorizar sobre la orden dada; atiende la ventana de la orden ya cargada.
        static List<string> AbrirOrden(int oc, Action<frmOrdenCompra> enVentana, DialogResult respuesta = DialogResult.OK, Func<Form, bool> otras = null)
        {
            // The helper calls the filter repeatedly on a timer, so this flag lets the order
            // window be handled only once.
            bool atendida = false;
            Exception falla = null;
            using (var d = new Dialogos(respuesta, f =>
            {
                // Windows other than the order window go to the optional filter; without one they
                // are handed to the helper.
                if (!(f is frmOrdenCompra)) return otras == null || otras(f);
                // La ventana se atiende fuera del reloj de los diálogos, que así sigue contestando sus mensajes.
                if (!atendida && f.IsHandleCreated)
                {
                    atendida = true;
                    // The action is queued on the window's message loop, so the test code runs
                    // while ShowDialog is active and the helper can still answer prompts.
                    f.BeginInvoke((Action)(() =>
                    {
                        // An exception is stored rather than thrown, because it would be lost on
                        // the message loop; it is rethrown after the double-click.
                        try { enVentana((frmOrdenCompra)f); } catch (Exception ex) { falla = ex; }
                        // The window is closed even after a failure, so ShowDialog returns and the
                        // test does not hang.
                        f.Close();
                    }));
                }
                // Returning false keeps the helper from answering the order window itself.
                return false;
            }))
            using (var menu = AbrirMenu())
            {
                // the tab's own columns (the menu reloads the tab after a rejection and keeps the column widths by position)
                var grid = Campo<DataGridView>(menu, "dgvOrdenesCompraPorAutorizar");
                var dt = new DataTable();
                // Keeps the columns the tab already has, as text columns.
                if (grid.DataSource is DataTable pestana)
                    foreach (DataColumn c in pestana.Columns)
                        dt.Columns.Add(c.ColumnName);
                string[] columnas = { "No_OC", "Total", "Conimptos", "factor", "IdCotizacion", "idProveedor", "EmpresaGASFECOM", "DigitoVerificador" };
                // The eight values the double-click handler reads: the order id, a total of 100,
                // no taxes, a factor of 1 and the supplier id 1.
                string[] valores = { oc.ToString(), "100", "0", "1", "0", "1", "", "" };
                DataRow fila = dt.NewRow();
                for (int i = 0; i < columnas.Length; i++)
                {
                    // A required column is added only when the tab does not already have it, since
                    // DataTable rejects duplicate column names.
                    if (!dt.Columns.Contains(columnas[i])) dt.Columns.Add(columnas[i]);
                    fila[columnas[i]] = valores[i];
                }
                dt.Rows.Add(fila);
                grid.DataSource = dt;
                // The handler is invoked with the order's row made current.
                grid.CurrentCell = grid.Rows[0].Cells["No_OC"];
                d.Mensajes.Clear();
                Llamar(menu, "dgvOrdenesCompraPorAutorizar_CellDoubleClick", grid, new DataGridViewCellEventArgs(0, 0));
                // The order window must actually have been opened and handled.
                Assert.True(atendida);
                if (falla != null) throw falla;
                // Returns only the messages shown from the double-click onward.
                return d.Mensajes;
            }
        }

        /// <summary>
        /// Find searches nested containers as well, and Single fails unless exactly one control has
        /// the name.
        /// </summary>
        static string Texto(Form f, string control) => f.Controls.Find(control, true).Single().Text;

        [Fact]
        public void LaVentanaDeLaOrdenCargaLaOrdenElegida()
        {
            int oc = OrdenDeCotizacion(false);
            string datos = null, solicitud = null;
            var mensajes = AbrirOrden(oc, f =>
            {
                datos = Texto(f, "txtIDOrdenCompra") + "|" + Texto(f, "txtProveedor") + "|" + Texto(f, "txtEstatus") + "|" + Texto(f, "lblCantST") + "|" + Texto(f, "lblCantIVA") + "|" + Texto(f, "txtImporteMXN");
                // el departamento, la prioridad y el solicitante con que frmSolicitud guardó la solicitud
                var orden = Campo<DataGridView>(f, "dgvOrdenCompra").CurrentRow;
                solicitud = orden.Cells[2].Value + "|" + orden.Cells[4].Value + "|" + orden.Cells[6].Value;
            });
            Assert.Equal(new string[0], mensajes);
            // The window shows 10 × 5 + 20 × 2 = 90 as the subtotal, 14.40 as tax and 104.40 as
            // the total.
            Assert.Equal(oc + "|Oficinas Modernas|POR AUTORIZAR|$90.00|$14.40|104.40", datos);
            // These cells come from the order's request.
            Assert.Equal("COMPRAS|Media|Administrador", solicitud);
        }

        // La regla de montos con que la ventana de la orden la autoriza o la rechaza (ninguna ventana escribe OCR_Autorizacion).
        static void ReglaDeAutorizacion() =>
            Entorno.Ejecutar("IF NOT EXISTS (SELECT * FROM OCR_Autorizacion) INSERT INTO OCR_Autorizacion (OCR_IDOrdenCompra, OCR_Monto, OCR_NoAutorizadores, OCR_IDEstatus) VALUES (0, 100000, 0, '')");

        // Rechaza la orden desde su ventana, con el motivo dado.
        static List<string> RechazarEnVentana(int oc)
        {
            // Ensures the reason window is filled and accepted only once, even though the filter
            // is called repeatedly.
            bool escrito = false;
            return AbrirOrden(oc, f => Clic(f, "tsbRechazarordenCompra_Click"), DialogResult.Yes, f =>
            {
                if (!(f is frmRechazarDoc)) return true;
                if (!escrito && f.IsHandleCreated)
                {
                    escrito = true;
                    f.Controls.Find("rtbObservacion", true).Single().Text = "Precio fuera de mercado";
                    // Acceptance is queued on the reason window's message loop, like the order
                    // window's actions.
                    f.BeginInvoke((Action)(() => Clic(f, "tsbAceptar_Click")));
                }
                return false;
            });
        }

        // La referencia con que se capturó la cotización de la orden
        static string Referencia(int oc)
        {
            // The reference with which OrdenDeCotizacion captures the quotation is "REF-" plus the
            // order's request id.
            using (SqlConnection con = Entorno.Conexion())
                return "REF-" + new SqlCommand("SELECT IDSolicitud FROM OrdenesCompra WHERE IDOrdenCompra = " + oc, con).ExecuteScalar();
        }

        /// <summary>
        /// Fails with NullReferenceException if the order does not exist, since ExecuteScalar then
        /// returns null.
        /// </summary>
        static string Estatus(int oc)
        {
            using (SqlConnection con = Entorno.Conexion())
                return new SqlCommand("SELECT Estatus FROM OrdenesCompra WHERE IDOrdenCompra = " + oc, con).ExecuteScalar().ToString();
        }

        [Fact]
        public void RechazarEnLaVentana_GuardaElMotivoYLaOrdenQuedaRechazada()
        {
            ReglaDeAutorizacion();
            int oc = OrdenDeCotizacion(false);
            RechazarEnVentana(oc);
            // Rejection must change the status and record the reason typed in the reason window.
            Assert.Equal("RECHAZADA", Estatus(oc));
            using (SqlConnection con = Entorno.Conexion())
                Assert.Equal("Precio fuera de mercado", new SqlCommand("SELECT Motivo FROM Historial WHERE IdTipoDocumento = 3 AND IdTipoMovimiento = 4 AND IdDocumento = " + oc, con).ExecuteScalar());
        }

        [Fact]
        public void AutorizarEnLaVentana_CreaLaOrdenEnCONTPAQiYQuedaAutorizada()
        {
            ReglaDeAutorizacion();
            int oc = OrdenDeCotizacion(false);
            string carpeta = CarpetaContable();
            // The helper answers Yes to the authorization prompt.
            var mensajes = AbrirOrden(oc, f => Clic(f, "tsbAutorizarOC_Click"), DialogResult.Yes);
            Assert.Contains("La OC se generó exitosamente", mensajes);
            // The status after authorizing in the window is "Autorizada", unlike the "AUTORIZADA"
            // written when sending from the menu.
            Assert.Equal("Autorizada", Estatus(oc));
            Assert.Contains(Referencia(oc), System.IO.File.ReadAllText(System.IO.Path.Combine(carpeta, "documentos.txt")));
            Assert.Contains("P001", System.IO.File.ReadAllText(System.IO.Path.Combine(carpeta, "movimientos.txt")));
        }

        [Fact]
        public void AutorizacionesDeLaOrden()
        {
            // la orden autorizada en su ventana por el usuario 1
            int oc = OrdenDeCotizacion(false);
            // Authorizes as user 1 through the priority rule, so user 1 both prepared and
            // authorized the order.
            Assert.Contains("La OC se generó exitosamente", AutorizarPorPrioridad(oc));
            DataTable elaboro = null, autorizo = null;
            Form ventana = null;
            var mensajes = AbrirOrden(oc, f => Clic(f, "btnAutorizaciones_Click"), DialogResult.OK, f =>
            {
                // Captures the authorizations window and its two tables, which the assertions read
                // after the order window has closed.
                if (f is frmAutorizo) { ventana = f; elaboro = Campo<DataTable>(f, "dtOrdenCompra"); autorizo = Campo<DataTable>(f, "dtAutorizaciones"); }
                return true;
            });
            ventana.Dispose();   // la ventana de la orden no libera la de autorizaciones
            Assert.Equal(new string[0], mensajes);
            // el nombre del usuario 1 como lo guarda frmUsuarios
            Assert.Equal("Administrador", elaboro.Rows[0]["nombre"]);
            Assert.Equal("Administrador", autorizo.Rows[0]["nombre"]);
            // una orden que la captura dio de alta autorizada: la autorizó quien capturó la cotización
            int capturada = OrdenDeCotizacion();
            AbrirOrden(capturada, f => Clic(f, "btnAutorizaciones_Click"), DialogResult.OK, f =>
            {
                if (f is frmAutorizo) { ventana = f; autorizo = Campo<DataTable>(f, "dtAutorizaciones"); }
                return true;
            });
            ventana.Dispose();
            // The capturing user, Administrador, appears as the authorizer.
            Assert.Equal("Administrador", autorizo.Rows[0]["nombre"]);
        }

        [Fact]
        public void VerElPDFDeLaSolicitudDeLaOrden()
        {
            // A uniquely named temporary folder acts as the evidence path, so runs do not share
            // files.
            string carpeta = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "evidencias_" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(carpeta);
            // The content is a minimal PDF header and end marker.
            System.IO.File.WriteAllText(System.IO.Path.Combine(carpeta, "solicitud.pdf"), "%PDF-1.4\n%%EOF\n");
            // la solicitud se guardó con su documento en frmSolicitud
            int oc = OrdenDeCotizacion(false, CotizacionesTests.SolicitudAutorizada("solicitud.pdf"));
            // Points the evidence path at the temporary folder; the finally block blanks the
            // setting again.
            Entorno.Ejecutar("UPDATE consultas SET valorParametro = '" + carpeta + "' WHERE nombreParametro = 'pathEvidenciasCompras'");
            string documento = null, visto = null;
            // sin visor de PDF en el equipo de pruebas
            string ruta = Environment.GetEnvironmentVariable("PATH");
            // With PATH empty no PDF viewer can be started, which is why the test accepts only
            // messages about failing to open the document.
            Environment.SetEnvironmentVariable("PATH", "");
            try
            {
                var mensajes = AbrirOrden(oc, f => { documento = Texto(f, "txtDocSolicitud"); Clic(f, "btnVerPDFSoli_Click"); }, DialogResult.OK, f =>
                {
                    if (f is FrmVerPDF) visto = ((FrmVerPDF)f).rutaDocPDF;
                    return true;
                });
                // sólo el visor de PDF del equipo puede faltar
                Assert.All(mensajes, m => Assert.StartsWith("No se pudo abrir el documento.", m));
            }
            finally
            {
                // PATH is restored even when an assertion fails.
                Environment.SetEnvironmentVariable("PATH", ruta);
                Entorno.Ejecutar("UPDATE consultas SET valorParametro = '' WHERE nombreParametro = 'pathEvidenciasCompras'");
            }
            Assert.Equal("solicitud.pdf", documento);
            // The viewer receives the evidence folder joined to the document name with a forward
            // slash.
            Assert.Equal(carpeta + "/solicitud.pdf", visto);
        }

        // Revisión del presupuesto en la ventana de la orden (presupuesto activo, mensual): 10 hojas a 5 y 20 plumas a 2 contra lo que queda del mes.
        static List<string> RevisarPresupuesto(double presupuestoDelMes, double ejercido)
        {
            int oc = OrdenDeCotizacion(false);
            // A purchase type of 100 plus the order id gives each order its own budget type.
            int tipo = 100 + oc;
            Entorno.Ejecutar("INSERT INTO TipoCompraOC (IdOrdenCompraP, IdTipoCompraOC) VALUES (" + oc + ", " + tipo + ")");
            // The budget is stored in the Mes column of the current month, for the current year.
            Entorno.Ejecutar("INSERT INTO Presupuesto (AnioPre, IdTipoComOC, Mes" + DateTime.Today.Month + ") VALUES (" + DateTime.Today.Year + ", " + tipo + ", " + presupuestoDelMes + ")");
            // The amount already spent, as an active movement dated today.
            Entorno.Ejecutar("INSERT INTO PresupuestoMovimiento (IdTipoComOC, TOTAL, Estado, Fecha) VALUES (" + tipo + ", " + ejercido + ", 'Activo', GETDATE())");
            // Switches the parameter on for the check; the finally block switches it back to 0.
            Entorno.Ejecutar("UPDATE mae_parametros SET valParametro = 1 WHERE idParametro = '1'");
            try { return AbrirOrden(oc, f => Clic(f, "tsbRevisarPresupuesto_Click")); }
            finally { Entorno.Ejecutar("UPDATE mae_parametros SET valParametro = 0 WHERE idParametro = '1'"); }
        }

        [Fact]
        public void RevisarPresupuesto_DisponibleOExcedido()
        {
            // el presupuesto del mes en curso, con su nombre
            string mes = new System.Globalization.CultureInfo("es-MX").DateTimeFormat.GetMonthName(DateTime.Today.Month);
            // 1000 − 300 − 90 leaves 610, so the budget is available; 350 − 300 − 90 is −40, so it
            // is exceeded. The month name comes from es-MX, as the window shows it.
            Assert.Equal(new[] { "Presupuesto disponible:  Total de presupuesto de " + mes + " es: 1,000.00 Lo utilizado es: 300.00 El monto de reservar es: 90.00 Restante: Presupuesto610.00" }, RevisarPresupuesto(1000, 300));
            Assert.Equal(new[] { "El monto a reservar excede lo disponible:  Total de presupuesto de " + mes + " es: 350.00 Lo utilizado es: 300.00 El monto de reservar es: 90.00 Restante:  (negativo)-40.00" }, RevisarPresupuesto(350, 300));
        }

        [Fact]
        public void ImprimirLaOrdenConCrystal()
        {
            // Crystal Reports instalado, como lo busca la ventana
            Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Business Objects\Crystal Reports").Dispose();
            int oc = OrdenDeCotizacion();
            DataTable partidas = null;
            var mensajes = AbrirOrden(oc, f => Clic(f, "tsbImprimirOrdenCompra_Click"), DialogResult.OK, f =>
            {
                // The report window's data table is taken when it opens, and the helper then
                // closes the window.
                if (f is frmReporte) partidas = Campo<DataTable>(f, "dt");
                return true;
            });
            Assert.Equal(new string[0], mensajes);
            // The two order lines: 10 × 5 = 50 and 20 × 2 = 40.
            Assert.Equal("P001|Hojas carta|10|50;P002|Plumas azules|20|40", string.Join(";", partidas.Rows.Cast<DataRow>().Select(r => r["MATERIAL"] + "|" + r["DESCRIPCION"] + "|" + r["CANTIDAD"] + "|" + r["IMPORTE_OC"])));
        }

        // El servidor de correo de la empresa, guardado en su ventana del menú, en el puerto dado de este equipo.
        static void ServidorDeCorreo(int puerto)
        {
            Exception falla = null;
            Form ventana = null;
            // The configuration window is filled and saved in a queued call, with any failure
            // rethrown after the menu click.
            using (var d = new Dialogos(DialogResult.OK, Atender<FrmConfigCorreo>(f =>
            {
                ventana = f;
                AdministracionTests.GuardarServidorDeCorreo(f, puerto);
            }, ex => falla = ex)))
            using (var menu = AbrirMenu())
            {
                Clic(menu, "tsmiCorreo_Click");
                if (falla != null) throw falla;
            }
            // The menu does not dispose the configuration window, so the test disposes it here.
            ventana.Dispose();
        }

        // Reenviar la orden al proveedor: se eligen los correos, el reporte de sus partidas va adjunto y la orden queda enviada.
        [Fact]
        public void EnviarLaOrdenPorCorreo()
        {
            Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Business Objects\Crystal Reports").Dispose();
            // The PDFs are written to this folder next to the program, and the test reads the
            // generated report from it.
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(Entorno.Carpeta, "PDF"));   // la carpeta de los PDF junto al programa
            int oc = OrdenDeCotizacion();
            // The mailbox's port is saved as the company's mail server, so the e-mail is delivered
            // to it.
            using (var buzon = new BuzonSmtp())
            {
                ServidorDeCorreo(buzon.Puerto);
                Form correos = null;
                List<string> ofrecidos = null;
                var mensajes = AbrirOrden(oc, f => Clic(f, "tsbReenviarOrdenCompra_Click"), DialogResult.OK, f =>
                {
                    if (!(f is FrmCorreosEnvio)) return true;
                    // The recipients window is filled only once, after it has a handle.
                    if (correos == null && f.IsHandleCreated)
                    {
                        correos = f;
                        // The recipient is typed first; the queued call then reads the offered
                        // addresses and accepts.
                        Campo<TextBox>(f, "txtPara").Text = "ventas@papelera.mx";
                        f.BeginInvoke((Action)(() =>
                        {
                            ofrecidos = Campo<CheckedListBox>(f, "clbCorreos").Items.Cast<string>().ToList();
                            Clic(f, "btnAceptar_Click");
                        }));
                    }
                    return false;
                });
                // The order window does not dispose the recipients window, so the test disposes it
                // here.
                correos.Dispose();
                // los correos de los usuarios como los guardó la ventana de usuarios (LUIS, quien firma la solicitud)
                Assert.Contains("luis@empresa.mx", ofrecidos);
                Assert.Equal(new[] { "Al pedido se le han adjuntado los pdfs cotizaciones" }, mensajes);
                // Exactly one e-mail is sent, to the typed recipient, with the order report
                // attached.
                Assert.Single(buzon.Correos);
                Assert.Contains("To: ventas@papelera.mx", buzon.Correos[0]);
                // Quotes are stripped because the attachment's file name may be quoted in the
                // header.
                Assert.Contains("filename=REPORTE_OC_", buzon.Correos[0].Replace("\"", ""));
            }
            // Single selects this order's report, named with the order id and its supplier.
            string pdf = new System.IO.DirectoryInfo(System.IO.Path.Combine(Entorno.Carpeta, "PDF")).GetFiles("REPORTE_OC_" + oc + "_Oficinas Modernas_*.pdf").Single().FullName;   // el de esta orden, con su proveedor
            // Extracts the PDF's text to standard output with layout preserved, so the report can
            // be checked for an order line.
            var texto = new System.Diagnostics.Process { StartInfo = new System.Diagnostics.ProcessStartInfo("pdftotext", "-layout \"" + pdf + "\" -") { RedirectStandardOutput = true, UseShellExecute = false } };
            texto.Start();
            Assert.Contains("Hojas carta", texto.StandardOutput.ReadToEnd());
            using (SqlConnection con = Entorno.Conexion())
                Assert.Equal("2|2", new SqlCommand("SELECT enviado_a_autorizacion + '|' + generado_correo FROM OrdenesCompra WHERE IDOrdenCompra = " + oc, con).ExecuteScalar());
        }

        [Fact]
        public void ReglaFirmas_ElAutorizadorPorPrioridadAutorizaSinFirmarDeNuevo()
        {
            int oc = OrdenDeCotizacion(false);
            // The priority authorizer authorizes without going through the signature window.
            var mensajes = AutorizarPorPrioridad(oc);
            Assert.Equal(new[] { "La OC se generó exitosamente" }, mensajes);
            Assert.Equal("Autorizada", Estatus(oc));
            // su folio de autorización y su firma, donde la ventana de firmas guarda las firmas
            using (SqlConnection con = Entorno.Conexion())
                Assert.Equal(1, Convert.ToInt32(new SqlCommand("SELECT COUNT(*) FROM tbFolioOrdenCompra WHERE IDUsuario = 1 AND IDOrdenCompra = " + oc, con).ExecuteScalar()));
            Assert.Equal(1, Firmas(oc, 1));
        }

        [Fact]
        public void ReglaFirmas_SinSistemaDeFirmasNoSeRechaza()
        {
            // Removes every sign-off row, so the order falls outside the signature system.
            Entorno.Ejecutar("DELETE FROM OCR_Autorizacion");
            int oc = OrdenDeCotizacion(false);
            var mensajes = RechazarEnVentana(oc);
            Assert.Contains("La Orden de Compra no esta autorizada dentro del Sistema de Firma ", mensajes);
            // The rejection is refused and the status is unchanged.
            Assert.Equal("POR AUTORIZAR", Estatus(oc));
        }

        // Una ventana modal ya cargada se atiende fuera del reloj de los diálogos, que así sigue contestando sus mensajes.
        static Func<Form, bool> Atender<T>(Action<T> enVentana, Action<Exception> falla) where T : Form
        {
            // The timer calls the filter repeatedly, so this flag ensures the window's action is
            // queued only once.
            bool atendida = false;
            return f =>
            {
                // Other windows go back to the helper by returning true.
                if (!(f is T)) return true;
                if (!atendida && f.IsHandleCreated)
                {
                    atendida = true;
                    f.BeginInvoke((Action)(() =>
                    {
                        // Exceptions are handed to the caller's callback, because an exception
                        // thrown on the queued call would not reach the test.
                        try { enVentana((T)f); } catch (Exception ex) { falla(ex); }
                        // Closing unconditionally ends ShowDialog even after a failure.
                        f.Close();
                    }));
                }
                return false;
            };
        }

        // Cancelación de líneas desde el menú: doble clic en la orden de la lista y lo que pida la prueba; devuelve los mensajes.
        static List<string> EnCancelacion(int oc, Action<frmOrdenCompraCancela> enVentana, Func<Form, bool> otras = null)
        {
            Exception falla = null;
            Form ventana = null;
            // Inside the cancellation window the test finds the order's row, double-clicks it to
            // load its lines and then runs its own action.
            var atender = Atender<frmOrdenCompraCancela>(f =>
            {
                ventana = f;
                var ordenes = Campo<DataGridView>(f, "dgvCotizaciones");
                // Single fails unless the order is listed exactly once.
                int renglon = ordenes.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[0].Value.ToString() == oc.ToString()).Index;
                ordenes.CurrentCell = ordenes.Rows[renglon].Cells[1];
                Llamar(f, "dgvCotizaciones_CellDoubleClick", ordenes, new DataGridViewCellEventArgs(1, renglon));
                enVentana(f);
            }, ex => falla = ex);
            try
            {
                // The optional filter sees each window first. It can keep a window for itself by
                // returning false; otherwise the cancellation window is handled here.
                using (var d = new Dialogos(DialogResult.Yes, f => (otras == null || otras(f)) && atender(f)))
                using (var menu = AbrirMenu())
                {
                    // The cancel-line menu item must be enabled for user 1.
                    Assert.True(Campo<ToolStripMenuItem>(menu, "tsmiCancelarLineaDeOC").Enabled);
                    d.Mensajes.Clear();
                    Clic(menu, "tsmiCancelarLineaDeOC_Click");
                    // Rethrows any failure recorded inside the cancellation window.
                    if (falla != null) throw falla;
                    return d.Mensajes;
                }
            }
            finally { ventana?.Dispose(); }
        }

        [Fact]
        public void CancelarLineaDeOrden_ListaLasOrdenesVigentes()
        {
            int vigente = OrdenDeCotizacion(), cancelada = OrdenDeCotizacion();
            // Marking one order as cancelled checks that the list shows only orders still in
            // force.
            Entorno.Ejecutar("UPDATE OrdenesCompra SET Cancelada = 1 WHERE IDOrdenCompra = " + cancelada);
            List<string> ordenes = null;
            // Cells 0, 5 and 8 hold the order id, the requester and the supplier.
            var mensajes = EnCancelacion(vigente, f => ordenes = Campo<DataGridView>(f, "dgvCotizaciones").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "|" + r.Cells[5].Value + "|" + r.Cells[8].Value).ToList());
            Assert.Equal(new string[0], mensajes);
            Assert.Contains(vigente + "|Administrador|Oficinas Modernas", ordenes);   // quien pidió y el proveedor de CONTPAQi
            Assert.DoesNotContain(ordenes, o => o.StartsWith(cancelada + "|"));
        }

        // Cancelar la primera partida (10 hojas a 5): el movimiento de la orden en CONTPAQi queda cancelado con la cantidad por pedir.
        [Fact]
        public void CancelarUnaLineaDeLaOrdenEnCONTPAQi()
        {
            int oc = OrdenDeCotizacion();
            List<string> partidas = null;
            var mensajes = EnCancelacion(oc, f =>
            {
                var detalle = Campo<DataGridView>(f, "dgvDetalle");
                // Cells 2, 5, 8 and 9 hold the product code, the quantity, the unit and the price.
                partidas = detalle.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value + "|" + r.Cells[5].Value + "|" + r.Cells[8].Value + "|" + Convert.ToDouble(r.Cells[9].Value)).ToList();
                // Only the first line, the sheets, is checked for cancellation.
                detalle.Rows[0].Cells[0].Value = true;
                Clic(f, "tsbCanLinOC_Click");
            });
            Assert.Equal(new[] { "P001|10|PIEZA|5", "P002|20|PIEZA|2" }, partidas);
            Assert.Contains("Se canceló la partida de la Orden de Compra", mensajes);
            string[] movimientos = System.IO.File.ReadAllLines(System.IO.Path.Combine(CarpetaContable(), "movimientos.txt"));
            var columna = movimientos[0].Split('\t').ToList();
            string documento;
            using (SqlConnection con = Entorno.Conexion())
                documento = new SqlCommand("SELECT IDDocumentoComercial FROM OrdenesCompra WHERE IDOrdenCompra = " + oc, con).ExecuteScalar().ToString();
            // Single fails unless the document has exactly one movement for P001.
            string[] hojas = movimientos.Skip(1).Select(l => l.Split('\t')).Single(m => m[columna.IndexOf("CIDDOCUMENTO")] == documento && m[columna.IndexOf("CCODIGOPRODUCTO")] == "P001");
            // The cancelled movement keeps 10 in its reference and its extra text, with a status
            // of Cancelada.
            Assert.Equal("10|10|Cancelada", hojas[columna.IndexOf("CREFERENCIA")] + "|" + hojas[columna.IndexOf("CTEXTOEXTRA1")] + "|" + hojas[columna.IndexOf("CSTATUSCLIP")]);
        }

        [Fact]
        public void ImprimirLaOrdenConElFormatoDelSistemaContable()
        {
            // Inserts the template route only when it is absent.
            Entorno.Ejecutar("IF NOT EXISTS (SELECT * FROM Tbl_Compras_RutasPDF WHERE Descripcion = '13') INSERT INTO Tbl_Compras_RutasPDF (Descripcion, Ruta, Principal) VALUES ('13', 'Plantillas/OrdenCompra.rdl', 1)");
            // una orden autorizada en su ventana: su impresión busca el documento por la serie y el folio que guardó
            int oc = OrdenDeCotizacion(false);
            Assert.Contains("La OC se generó exitosamente", AutorizarPorPrioridad(oc));
            string visto = null, documento, referencia = Referencia(oc);
            using (SqlConnection con = Entorno.Conexion())
                documento = new SqlCommand("SELECT IDComercial FROM OrdenesCompra WHERE IDOrdenCompra = " + oc, con).ExecuteScalar().ToString();
            string ruta = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", "");   // sin visor de PDF en el equipo de pruebas
            List<string> mensajes;
            // Printing runs from the cancellation window; the filter records the path given to the
            // viewer and leaves the window to the helper.
            try { mensajes = EnCancelacion(oc, f => Clic(f, "tsbImprimirOrdenCompra_Click"), f => { if (f is FrmVerPDF v) visto = v.rutaDocPDF; return true; }); }
            finally { Environment.SetEnvironmentVariable("PATH", ruta); }
            // The first message asks whether to print in the accounting format; the rest may only
            // report the absent viewer.
            Assert.Equal("Desea mandar imprimir con formato Comercial?", mensajes[0]);
            Assert.All(mensajes.Skip(1), m => Assert.StartsWith("No se pudo abrir el documento.", m));
            Assert.EndsWith("/DOCUMENTOS_2/COMERCIAL FINAL/" + documento + ".pdf", visto);
            // The printed file in the accounting folder must contain the order's reference.
            Assert.Contains(referencia, System.IO.File.ReadAllText(System.IO.Path.Combine(CarpetaContable(), "DOCUMENTOS_2/COMERCIAL FINAL/" + documento + ".pdf")));
        }

        [Fact]
        public void VolverACotizarDesdeUnaOrdenAutorizada()
        {
            // una orden autorizada en su ventana
            int oc = OrdenDeCotizacion(false);
            Assert.Contains("La OC se generó exitosamente", AutorizarPorPrioridad(oc));
            // A second supplier is added when absent, so the requote window has more than the
            // original supplier to offer.
            Entorno.Ejecutar("IF NOT EXISTS (SELECT * FROM proveedores WHERE CodigoProveedor = 'P002') INSERT INTO proveedores (Nombre, CodProveedor, CodigoProveedor, ProveedorLK, Tipo, Status, Activo) VALUES ('Ferretera del Bajío', 'P002', 'P002', 2, 'Proveedor', 'Alta', 1)");
            string permiso;
            // The permission row for user 1 is saved first, so the finally block can restore it or
            // delete it if there was none.
            using (SqlConnection con = Entorno.Conexion())
                permiso = new SqlCommand("SELECT Numero_Solicitante FROM To_Verificar_Permiso WHERE Usuario = 1", con).ExecuteScalar() as string;
            // Grants user 1 the permission value needed for quotations.
            Entorno.Ejecutar(permiso == null ? "INSERT INTO To_Verificar_Permiso (Usuario, Numero_Solicitante) VALUES (1, '1|1|1|COTIZACION')" : "UPDATE To_Verificar_Permiso SET Numero_Solicitante = '1|1|1|COTIZACION' WHERE Usuario = 1");
            Entorno.Ejecutar("IF NOT EXISTS (SELECT * FROM SIS_USUARIO_PERMISOS_SUB_MODULOS WHERE IDUsuario = 1) INSERT INTO SIS_USUARIO_PERMISOS_SUB_MODULOS (IDUsuario, Permisos) VALUES (1, '1|1|1|1|1|1')");
            var vistos = new List<string>();
            string ordenACotizar = null;
            List<string> proveedores = null;
            Exception falla = null;
            // Records the order window's start mode and clicks Cotizar in it.
            var atenderOrden = Atender<frmOrdenCompra>(o => { vistos.Add(o.modoInicio); Clic(o, "tsbCotizar_Click"); }, ex => falla = ex);
            try
            {
                // Cancel answers prompts. The request-for-quotation window is inspected and then
                // handed to the helper, and every other window goes to the order window handler.
                using (var d = new Dialogos(DialogResult.Cancel, f =>
                {
                    if (f is FrmSolicitudCotizacion s)
                    {
                        ordenACotizar = s.IDOrdenCompraCotizar;
                        proveedores = ((DataGridView)f.Controls.Find("dgvProveedores", true).Single()).Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>().Select(c => "" + c.Value)).ToList();
                        return true;
                    }
                    return atenderOrden(f);
                }))
                using (var menu = AbrirMenu())
                {
                    var dt = new DataTable();
                    foreach (string c in new[] { "No_OC", "Estatus", "Orden_Compra_Exenta", "Tipo_OC" })
                        dt.Columns.Add(c);
                    // A single authorized order row; the exempt-order column also holds the order
                    // id.
                    dt.Rows.Add(oc.ToString(), "AUTORIZADA", oc.ToString(), "OC");
                    var grid = Campo<DataGridView>(menu, "dgvOrdenesAutorizadas");
                    grid.DataSource = dt;
                    grid.CurrentCell = grid.Rows[0].Cells["No_OC"];
                    d.Mensajes.Clear();
                    Llamar(menu, "dgvOrdenesAutorizadas_CellDoubleClick", grid, new DataGridViewCellEventArgs(0, 0));
                    if (falla != null) throw falla;
                    Assert.Equal(new string[0], d.Mensajes);
                }
            }
            finally
            {
                // Restores the saved permission with single quotes doubled, or deletes the row if
                // there was none before.
                Entorno.Ejecutar(permiso == null ? "DELETE FROM To_Verificar_Permiso WHERE Usuario = 1" : "UPDATE To_Verificar_Permiso SET Numero_Solicitante = '" + permiso.Replace("'", "''") + "' WHERE Usuario = 1");
            }
            // Exactly one order window opened, in requote mode, and it passed this order to the
            // quotation window.
            Assert.Equal(new[] { "INICIO-CAPTURA-COTIZACION" }, vistos);
            Assert.Equal(oc.ToString(), ordenACotizar);
            Assert.Contains("Ferretera del Bajío", proveedores);
        }

        [Fact]
        public void OrdenDeUnProveedorDesdeElMenu_SeDaDeAltaEnCONTPAQi()
        {
            ReglaDeAutorizacion();
            int oc = OrdenDeCotizacion(false);
            string carpeta = CarpetaContable();
            string estatusEnLista = null;
            Exception falla = null;
            // Yes answers the authorization prompt inside the order window opened from the menu.
            using (var d = new Dialogos(DialogResult.Yes, Atender<frmOrdenCompra>(f =>
            {
                // la lista de órdenes de la ventana: doble clic en la orden del proveedor y autorizar
                var ordenes = Campo<DataGridView>(f, "dgvOrdenCompra");
                // Single fails unless the order is listed exactly once in the window's list.
                int renglon = ordenes.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[0].Value.ToString() == oc.ToString()).Index;
                ordenes.CurrentCell = ordenes.Rows[renglon].Cells[1];
                Llamar(f, "dgvCotizaciones_CellDoubleClick", ordenes, new DataGridViewCellEventArgs(1, renglon));
                Clic(f, "tsbAutorizarOC_Click");
                // la ventana vuelve a la lista, ya con la orden autorizada
                estatusEnLista = ordenes.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[0].Value.ToString() == oc.ToString()).Cells[7].Value.ToString();
            }, ex => falla = ex)))
            using (var menu = AbrirMenu())
            {
                d.Mensajes.Clear();
                Clic(menu, "tsmiCrearOrdenesCompra_Click");
                if (falla != null) throw falla;
                Assert.Contains("La OC se generó exitosamente", d.Mensajes);
            }
            Assert.Equal("Autorizada", estatusEnLista);
            Assert.Equal("Autorizada", Estatus(oc));
            // las partidas llegan con su precio: la última, 20 plumas a 2
            string[] movimientos = System.IO.File.ReadAllLines(System.IO.Path.Combine(carpeta, "movimientos.txt"));
            var columnas = movimientos[0].Split('\t').ToList();
            // The last movement line is the last order line: 20 pens at 2, net 40.
            string[] partida = movimientos.Last().Split('\t');
            Assert.Equal("P002|20|2|40", string.Join("|", new[] { "CCODIGOPRODUCTO", "CUNIDADES", "CPRECIO", "CNETO" }.Select(c => partida[columnas.IndexOf(c)])));
        }

        [Fact]
        public void ReactivarLaCotizacion_BorraLaOrdenYSusPartidas()
        {
            int oc = OrdenDeCotizacion(false);
            // el usuario autoriza órdenes de su departamento por el monto: la ventana le muestra el botón
            Entorno.Ejecutar("INSERT INTO AUTORIZACION_DET (IDUSUARIO, ESTADO, IDTIPODOC, IDDEPARTAMENTO, MONTO_MAX) VALUES (1, 1, 1, 1, 100000)");
            bool visible = false;
            Form motivo = null;
            List<string> mensajes;
            try
            {
                // The reactivate button must be visible, and the test clicks it.
                mensajes = AbrirOrden(oc, f => { visible = Campo<Button>(f, "TSBCotizacion").Visible; Clic(f, "TSBCotizacion_Click"); }, DialogResult.Yes, f =>
                {
                    if (!(f is frmRechazarDoc)) return true;
                    if (motivo == null && f.IsHandleCreated)
                    {
                        // el motivo, sin enviar la notificación
                        motivo = f;
                        f.Controls.Find("rtbObservacion", true).Single().Text = "Se vuelve a cotizar con otro proveedor";
                        ((CheckBox)f.Controls.Find("chkEnvConf", true).Single()).Checked = false;
                        f.BeginInvoke((Action)(() => Clic(f, "tsbAceptar_Click")));
                    }
                    return false;
                });
            }
            finally { Entorno.Ejecutar("DELETE FROM AUTORIZACION_DET WHERE IDUSUARIO = 1 AND MONTO_MAX = 100000"); }
            // The order window does not dispose the reason window, so the test disposes it here.
            motivo.Dispose();
            Assert.True(visible);
            // The only message is the confirmation, which the helper answers Yes.
            Assert.Equal(new[] { "¿Confirma que desea reactivar esta cotización?" }, mensajes);
            using (SqlConnection con = Entorno.Conexion())
            {
                // Reactivating removes the order and its lines.
                Assert.Equal(0, Convert.ToInt32(new SqlCommand("SELECT COUNT(*) FROM OrdenesCompra WHERE IDOrdenCompra = " + oc, con).ExecuteScalar()));
                Assert.Equal(0, Convert.ToInt32(new SqlCommand("SELECT COUNT(*) FROM OT_CONCEPTO_MOV WHERE idDocumento = " + oc, con).ExecuteScalar()));
            }
        }

        [Fact]
        public void CancelarEnLaVentanaDeUnaOrden_LaCierra()
        {
            int oc = OrdenDeCotizacion(false);
            bool cerrada = false;
            var mensajes = AbrirOrden(oc, f =>
            {
                bool cerrando = false;
                // The flag is set by FormClosing and copied right after the click, so the window
                // must start closing inside the handler, before AbrirOrden's own Close.
                f.FormClosing += (s, e) => cerrando = true;
                Clic(f, "tsbCancelarOrdenCompra_Click");
                cerrada = cerrando;
            });
            Assert.Equal(new string[0], mensajes);
            Assert.True(cerrada);
        }

        [Fact]
        public void ComprasListaLasCotizacionesGanadoras()
        {
            Entorno.Ejecutar("INSERT INTO COMCOTcabecera (CotSOLNUM, CotPROVEEDOR, CotFECHA, ObsAnalistaCom, CotDESCRIPCION, IDESTATUS, CotSTATUS, CodDEPARTAMENTO) VALUES (70, 'Tornillería del Norte', GETDATE(), '', 'Tornillos', 1, 1, 'CMP')");
            // The two detail lines add up to 300 + 151.5 = 451.5, the amount expected in the list.
            Entorno.Ejecutar("INSERT INTO COMCOTdetalle (CotNUM, CotIMPORTE) VALUES ((SELECT MAX(CotNUM) FROM COMCOTcabecera), 300)");
            Entorno.Ejecutar("INSERT INTO COMCOTdetalle (CotNUM, CotIMPORTE) VALUES ((SELECT MAX(CotNUM) FROM COMCOTcabecera), 151.5)");
            // Gives user 1 the department code CMP, matching the quotation's department, so it is
            // listed.
            Entorno.Ejecutar("IF NOT EXISTS (SELECT * FROM PARAusuario WHERE IdUsuario = 1) INSERT INTO PARAusuario (IdUsuario, CodDepartamento) VALUES (1, 'CMP')");
            List<string> renglones = null;
            using (var d = new Dialogos(DialogResult.OK, f =>
            {
                if (f is frmCompra)
                    renglones = ((DataGridView)f.Controls.Find("dgvCotizaciones", true).Single()).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value + "|" + r.Cells[3].Value).ToList();
                return true;
            }))
            using (var menu = AbrirMenu())
            {
                d.Mensajes.Clear();
                Clic(menu, "tsmiCompras_Click");
                Assert.Equal(new string[0], d.Mensajes);
                Assert.Contains("Tornillería del Norte|451.5", renglones);
            }
        }

        // Saldar lo comprometido contra lo pagado en AdminPAQ, desde el menú: el movimiento 501 (documento 71, pagado en un 25 %) y el
        // 601 (documento 81, pagado por completo), con 4 y 2 unidades pagadas según el SDK.
        [Fact]
        public void SaldarComprometido()
        {
            // A uniquely named temporary folder holds the accounting tables and the paid-units
            // file, and the finally block deletes it.
            string carpeta = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "saldar_" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(carpeta);
            // Paid units: 4 for movement 501 and 2 for movement 601.
            System.IO.File.WriteAllText(System.IO.Path.Combine(carpeta, "movimientos.txt"), "CIDMOVIMIENTO\tCIDDOCUM01\tCUNIDADE03\n501\t71\t4\n601\t81\t2\n");
            // Runs one command on an ODBC connection opened on the folder and returns its scalar
            // result.
            Func<string, object> adminPaq = sql =>
            {
                using (var con = new clsFuncionesConexionFoxPro().doConexionFoxPro(carpeta))
                    return new System.Data.Odbc.OdbcCommand(sql, con).ExecuteScalar();
            };
            adminPaq("CREATE TABLE admMovimientos (CIDMOVIMIENTO int, CIDDOCUM01 int, CTOTAL float, CCANCELADO int)");
            adminPaq("CREATE TABLE admDocumentos (CIDDOCUMENTO int, CTOTALUNIDADES float)");
            adminPaq("INSERT INTO admMovimientos VALUES (501, 71, 300, 0), (601, 81, 100, 0)");
            // Document 71 has 1200 units against a movement of 300, so it is 25 % paid; document
            // 81 has 100 units against a movement of 100, so it is fully paid.
            adminPaq("INSERT INTO admDocumentos VALUES (71, 1200), (81, 100)");
            // Points the company's accounting directory at the temporary folder.
            Entorno.Ejecutar("DELETE FROM tEmpComercial; INSERT INTO tEmpComercial (directorioCompleto) VALUES ('" + carpeta + "')");
            Entorno.Ejecutar("INSERT INTO CA_CuentasBalance (Cuenta, SPS_idSegmento) VALUES ('5101-73', 1)");
            // The account's closing starts with 1000 committed in March, 800 in April and 2000
            // spent.
            Entorno.Ejecutar("INSERT INTO CA_Cierres (IdCtaBalance, Año, SPS_idSegmento, Cps_Mar, Cps_Abr, Gasto) VALUES ((SELECT MAX(IdCtaBalance) FROM CA_CuentasBalance), 2024, 1, 1000, 800, 2000)");
            // Movement 501: 10 units at 100, closing in March. Movement 601: 5 units at 20,
            // closing in April.
            Entorno.Ejecutar("INSERT INTO SPS_Saldo (Numero, idMovimiento, Cierre, CUnidades, CPrecioU, Cuenta, idSegmento, idSolicitud, CierreContpaq, SFolio) VALUES (1, 501, 0, 10, 100, '5101-73', 1, 7301, '2024-03-15', 0), (2, 601, 0, 5, 20, '5101-73', 1, 7302, '2024-04-10', 3)");
            Entorno.Ejecutar("INSERT INTO SPS_Pedido (idSolicitud, idEstatus) VALUES (7301, 1), (7302, 1)");
            try
            {
                using (var d = new Dialogos())
                using (var menu = AbrirMenu())
                {
                    d.Mensajes.Clear();
                    Clic(menu, "tsmiSaldarComprometido_Click");
                    Assert.Equal(new[] { "Se terminó de saldar el compromiso." }, d.Mensajes);
                }
                // 501: (10 - 4) x 100 = 600, menos el 25 % pagado = 450 en marzo; 601: (5 - 2) x 20 = 60, pagado todo, en abril
                var resultado = new List<string>();
                using (SqlConnection con = Entorno.Conexion())
                using (var lector = new SqlCommand("SELECT Cps_Mar, Cps_Abr, Gasto FROM CA_Cierres WHERE IdCtaBalance = (SELECT MAX(IdCtaBalance) FROM CA_CuentasBalance);"
                    + " SELECT idEstatus FROM SPS_Pedido WHERE idSolicitud IN (7301, 7302) ORDER BY idSolicitud; SELECT SPxSurtir FROM SPS_Saldo WHERE idMovimiento = 601", con).ExecuteReader())
                    do while (lector.Read()) for (int i = 0; i < lector.FieldCount; i++) resultado.Add(lector[i].ToString()); while (lector.NextResult());
                // 1000 − 450 = 550 in March, 800 − 60 = 740 in April and 2000 − 450 − 60 = 1490
                // spent, followed by both requests' statuses and the units left for 601.
                Assert.Equal(new[] { "550", "740", "1490", "10", "11", "2" }, resultado);
                // After settlement, movement 501 is still not cancelled and movement 601 is
                // cancelled.
                Assert.Equal("0|1", adminPaq("SELECT group_concat(CCANCELADO, '|') FROM (SELECT CCANCELADO FROM admMovimientos ORDER BY CIDMOVIMIENTO)"));
            }
            finally
            {
                // Removes the settlement rows and the directory setting, even if an assertion
                // failed.
                Entorno.Ejecutar("DELETE FROM tEmpComercial; DELETE FROM SPS_Saldo WHERE idSolicitud IN (7301, 7302)");
                System.IO.Directory.Delete(carpeta, true);
            }
        }
    }
}
