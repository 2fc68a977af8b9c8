using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static Sistema_Presupuesto.Tests.Reflexion;

namespace Sistema_Presupuesto.Tests
{
    public class CotizacionesTests : IDisposable
    {
        // Las cotizaciones que hacen las pruebas no se quedan en la base compartida: CONTPAQi numera sus documentos fuera de ella
        // y la consulta de documentos de otras pruebas abre la cotización 1.
        public void Dispose()
        {
            Entorno.Ejecutar("DELETE FROM Cotizaciones_det WHERE IDDetSolicitudCot IN (SELECT CONVERT(varchar, idSolicitudDetalle) FROM Solicitudes WHERE idSolicitud >= 1000000); DELETE FROM Cotizaciones WHERE IDSolicitudCot >= 1000000");
        }

        const string Fmt = "yyyy/MM/dd";

        static frmMenuPrincipal AbrirMenu(int usuario = 1)
        {
            Entorno.ConfigurarAcceso();
            var menu = new frmMenuPrincipal(usuario, Fmt, Entorno.Empresa, "", "Empresa de prueba", false, false);
            menu.setDatosUsuario("ADMIN", usuario);
            menu.Show();
            return menu;
        }

        static void Llamar(object objeto, string metodo, params object[] args)
        {
            MethodInfo m = objeto.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try { m.Invoke(objeto, args.Length == 0 && m.GetParameters().Length == 2 ? new object[] { null, EventArgs.Empty } : args); }
            catch (TargetInvocationException ex) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw(); }
        }

        // Los proveedores del catálogo de CONTPAQi (con su condición de pago) y el código del departamento que cotiza.
        static void Proveedores()
        {
            Entorno.Ejecutar("DELETE FROM admCatalogoProveedores; DELETE FROM admCondicionesPago");
            Entorno.Ejecutar("INSERT INTO admCondicionesPago VALUES (1, 1, 1)");
            Entorno.Ejecutar("INSERT INTO admCatalogoProveedores (iCodigoProveedor, iTipoProveedor, STCODIGO01, STRAZONSOCIAL01, STRFC01, STCONTACTO01, STMAIL101, STAFECTARADMINISTRATIVO01, STBAJA, CTEIEPS, CTECONDICIONPAGO) " +
                "VALUES ('PRV01', 1, 'PRV01', 'Papelera del Norte', 'PNO010101AAA', 'Ana', 'ventas@papelera.mx', 1, 0, 0, 1), ('PRV02', 1, 'PRV02', 'Oficinas Modernas', 'OMO010101AAA', 'Luis', 'luis@oficinas.mx', 1, 0, 0, 1)");
            Entorno.Ejecutar("IF NOT EXISTS (SELECT * FROM Proveedores WHERE CodProveedor = 'COMPRAS') INSERT INTO Proveedores (CodProveedor, Departamento, CodigoUnimed) VALUES ('COMPRAS', 'COMPRAS', 'COMPRAS')");
        }

        // Quien pide (el administrador, departamento COMPRAS) y quien firma (LUIS, firma "luis24"), como en SolicitudesTests, y los productos que se piden.
        static void QuienPideYQuienFirma()
        {
            SolicitudesTests.Datos();
            SolicitudesTests.Producto("P001", "Hojas carta");
            SolicitudesTests.Producto("P002", "Plumas azules");
        }

        // Una solicitud del usuario dado (10 Hojas carta y 20 Plumas azules, con el documento dado) guardada en frmSolicitud y firmada
        // por LUIS; devuelve su folio.
        internal static int SolicitudAutorizada(string documento = "", int usuario = 1)
        {
            QuienPideYQuienFirma();
            Proveedores();
            Foliar();
            return SolicitudesTests.SolicitudGuardada("P001", "Hojas carta", "Papelería para obra", true, usuario, cantidad: "10", antes: s =>
            {
                SolicitudesTests.AgregarPartida(s, "P002", "20");
                s.GetType().GetField("ArchDirectTemp", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(s, documento);
            });
        }

        // Abre una forma desde el menú y, ya mostrada, hace lo que pida la prueba (los mensajes se contestan solos) y la cierra.
        static System.Collections.Generic.List<string> DesdeElMenu<F>(string manejador, Action<F> accion, Func<Form, bool> otras = null, DialogResult respuesta = DialogResult.OK, Func<F, bool> cargada = null, int usuario = 1) where F : Form
        {
            return DesdeElMenu(menu => Llamar(menu, manejador), accion, otras, respuesta, cargada, usuario);
        }

        static System.Collections.Generic.List<string> DesdeElMenu<F>(Action<frmMenuPrincipal> abrir, Action<F> accion, Func<Form, bool> otras = null, DialogResult respuesta = DialogResult.OK, Func<F, bool> cargada = null, int usuario = 1) where F : Form
        {
            bool hecho = false, listo = false;
            Exception error = null;
            var vistas = new System.Collections.Generic.HashSet<Form>();
            var d = new Dialogos(respuesta, f =>
            {
                vistas.Add(f);
                if (!(f is F)) return otras != null && otras(f);
                if (hecho) return listo;
                if (cargada != null && !cargada((F)f)) return false;
                hecho = true;
                f.BeginInvoke(new Action(() =>
                {
                    try { accion((F)f); }
                    catch (Exception ex) { error = ex; }
                    listo = true;
                    f.Close();
                }));
                return false;
            });
            using (d)
            using (frmMenuPrincipal menu = AbrirMenu(usuario))
            {
                d.Mensajes.Clear();
                abrir(menu);
            }
            foreach (Form f in vistas.Where(f => !f.IsDisposed && !f.Visible)) f.Dispose();
            if (error != null) throw new Exception(error.Message + " || " + string.Join(" | ", d.Mensajes), error);
            return d.Mensajes;
        }

        // Envío de cotizaciones desde el menú: abre la solicitud (doble clic en la lista) y hace lo que pida la prueba.
        static System.Collections.Generic.List<string> EnLaSolicitud(int folio, Action<frmCotizar> accion, Func<Form, bool> otras = null, DialogResult respuesta = DialogResult.OK)
        {
            return DesdeElMenu<frmCotizar>("envíoDeCotizacionesToolStripMenuItem_Click", f =>
            {
                var solicitudes = Control<DataGridView>(f, "dgvSolicitudes");
                solicitudes.CurrentCell = Renglon(solicitudes, folio).Cells[1];
                Llamar(f, "dgvSolicitudes_DoubleClick");
                accion(f);
            }, otras, respuesta);
        }

        // Envío de cotizaciones: toma la solicitud y el primer proveedor.
        static System.Collections.Generic.List<string> EnElEnvio(int folio, Action<frmCotizar> accion, Func<Form, bool> otras = null)
        {
            return EnLaSolicitud(folio, f =>
            {
                Control<TabControl>(f, "tcOpcionesSP").SelectedTab = Control<TabPage>(f, "tpProveedor");
                var proveedores = Control<DataGridView>(f, "dgvProveedores");
                proveedores.CurrentCell = proveedores.Rows[0].Cells[1];
                Llamar(f, "dgvProveedores_CellDoubleClick", null, new DataGridViewCellEventArgs(1, 0));
                accion(f);
            }, otras);
        }

        // Envía la solicitud al primer proveedor de la lista (o a los dos) con todas sus partidas (la cotización se da de alta en CONTPAQi);
        // el reporte de la cotización que muestra el envío se cierra, y la búsqueda de formato de reporte que ofrece antes (no hay formatos configurados).
        static System.Collections.Generic.List<string> Cotizar(int folio, Action<frmCotizar> antes = null, bool aLosDos = false, Func<Form, bool> otras = null)
        {
            ProveedoresContpaqi();
            return EnElEnvio(folio, f =>
            {
                if (aLosDos)
                {
                    var proveedores = Control<DataGridView>(f, "dgvProveedores");
                    proveedores.CurrentCell = proveedores.Rows[1].Cells[1];
                    Llamar(f, "dgvProveedores_CellDoubleClick", null, new DataGridViewCellEventArgs(1, 1));
                }
                antes?.Invoke(f);
                foreach (string partidas in aLosDos ? new[] { "dgvDetalleProv1", "dgvDetalleProv2" } : new[] { "dgvDetalleProv1" })
                    foreach (DataRow r in Campo<DataTable>(f, partidas).Rows) r[0] = true;
                Llamar(f, "tsbCotizar_Click");
            }, f => f is frmReporte || f is frmResultadoConsulta || otras != null && otras(f));
        }

        // El renglón de la solicitud en la lista del envío (la lista se nombra si no está).
        static DataGridViewRow Renglon(DataGridView solicitudes, int folio)
        {
            var renglon = solicitudes.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => r.Cells[0].Value?.ToString() == folio.ToString());
            if (renglon == null)
                throw new Exception("La solicitud " + folio + " no está en la lista: " + string.Join(",", solicitudes.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value)));
            return renglon;
        }

        static void Dijo(System.Collections.Generic.List<string> mensajes, string texto)
        {
            Assert.True(mensajes.Any(m => m.Contains(texto)), "Mensajes: " + string.Join(" | ", mensajes));
        }


        // La carpeta de la empresa en CONTPAQi, si está instalado (el programa la abre por el registro).
        static string EmpresaContpaqi()
        {
            var clave = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Wow6432Node\Computación en Acción, SA CV\CONTPAQ I CONTABILIDAD EN NETWORK");
            string ruta = clave?.GetValue("PathEMPWIN") as string;
            if (ruta == null || !new clsFunciones().validarCONTPAQi(false)) return null;
            string carpeta = Path.Combine(ruta, new clsFuncionesConexionSQL().getEmpresa());
            Directory.CreateDirectory(carpeta);
            return carpeta;
        }

        // Los proveedores y productos también en CONTPAQi, donde se crean las cotizaciones.
        static void ProveedoresContpaqi()
        {
            string carpeta = EmpresaContpaqi();
            if (carpeta == null) return;
            Agregar(Path.Combine(carpeta, "clientes.txt"), "CIDCLIENTEPROVEEDOR\tCCODIGOCLIENTE\tCRAZONSOCIAL\tCRFC\tCTIPOCLIENTE", "PRV01", "901\tPRV01\tPapelera del Norte\tPNO010101AAA\t3\n");
            Agregar(Path.Combine(carpeta, "clientes.txt"), "CIDCLIENTEPROVEEDOR\tCCODIGOCLIENTE\tCRAZONSOCIAL\tCRFC\tCTIPOCLIENTE", "PRV02", "902\tPRV02\tOficinas Modernas\tOMO010101AAA\t3\n");
            Agregar(Path.Combine(carpeta, "productos.txt"), "CIDPRODUCTO\tCCODIGOPRODUCTO\tCNOMBREPRODUCTO", "P001", "901\tP001\tHojas carta\n");
            Agregar(Path.Combine(carpeta, "productos.txt"), "CIDPRODUCTO\tCCODIGOPRODUCTO\tCNOMBREPRODUCTO", "P002", "902\tP002\tPlumas azules\n");
        }

        internal static void Agregar(string archivo, string encabezado, string clave, string filas)
        {
            if (!File.Exists(archivo))
                File.WriteAllText(archivo, encabezado + "\n");
            string texto = File.ReadAllText(archivo);
            if (!texto.Contains("\t" + clave + "\t"))
                File.AppendAllText(archivo, (texto.EndsWith("\n") ? "" : "\n") + filas);
        }

        // Folios nuevos en cada corrida para las solicitudes que se cotizan: CONTPAQi guarda las cotizaciones (con el folio de su
        // solicitud) fuera de la base de datos de prueba; las solicitudes que guarda frmSolicitud siguen la numeración de SolM desde el primero.
        static bool foliado;
        internal static void Foliar()
        {
            if (foliado) return;
            foliado = true;
            int folio = 1000000 + (int)(DateTime.UtcNow.Ticks / TimeSpan.TicksPerSecond % 1000000);
            Entorno.Ejecutar("SET IDENTITY_INSERT SolM ON; INSERT INTO SolM (idSolicitud) VALUES (" + folio + "); SET IDENTITY_INSERT SolM OFF; DELETE FROM SolM WHERE idSolicitud = " + folio);
        }

        // Quien compra: hecha en la ventana de usuarios, con otras configuraciones, envío y captura de cotizaciones en la de permisos.
        static readonly Lazy<int> Compradora = new Lazy<int>(() => AdministracionTests.UsuarioConPermisos("ceci", "Cecilia Mora", "chkOtrosConfiguraciones", "chkEnvioCotizacion", "chkCapturaCotizacion"));

        // Las carpetas de los documentos de las solicitudes y de las cotizaciones, guardadas por ella en la ventana de otras configuraciones.
        static void Carpetas(string solicitudes, string cotizaciones)
        {
            Dijo(DesdeElMenu<frmOtrasConfiguraciones>("tsmiOtrasConfiguraciones_Click", f =>
            {
                Campo<TextBox>(f, "txtRutaDocumentos").Text = solicitudes;
                Campo<TextBox>(f, "txtRutaDocCot").Text = cotizaciones;
                Llamar(f, "tsbGuardarOtrasConfig_Click");
            }, usuario: Compradora.Value), "Configuración Guardada");
        }

        static T Control<T>(Form forma, string nombre) where T : Control
        {
            return (T)forma.Controls.Find(nombre, true).Single();
        }

        // Envío por correo: la cotización va al correo elegido del proveedor, desde la cuenta de salida de la empresa, con su PDF.
        [Fact]
        public void EnviarCotizaciones()
        {
            // la pide ANA, dada de alta en frmUsuarios con su correo
            QuienPideYQuienFirma();
            using (var menu = AbrirMenu())
                AdministracionTests.AgregarUsuario(menu, "ana", "ANA RUIZ", "Ana.24", f => Campo<TextBox>(f, "txtCorreo").Text = "ana@empresa.mx", "COMPRAS", "Administrador");
            int folio;
            using (SqlConnection c = Entorno.Conexion())
                folio = SolicitudAutorizada(usuario: new clsFunciones().getSelectQueryInt("Presupuesto_Usuario", "idUsuario", "Usuario = 'ana'", c));
            ProveedoresContpaqi();
            var buzon = new BuzonSmtp();
            Entorno.Ejecutar("DELETE FROM admClientes WHERE CCODIGOCLIENTE = 'PRV02'; INSERT INTO admClientes (CCODIGOCLIENTE, CEMAIL1, CEMAIL2) VALUES ('PRV02', 'compras@oficinas.mx', '')\n" +
                "DELETE FROM tConfiguracionCorreos; INSERT INTO tConfiguracionCorreos (SMTPHost, SMTPPort, mailEnvio, passEnvio) VALUES ('127.0.0.1', " + buzon.Puerto + ", 'compras@empresa.mx', 'secreto')");
            // Crystal Reports instalado, como lo busca el envío
            Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Crystal Decisions\11.5").Dispose();
            int lineas = 0;
            var mensajes = new System.Collections.Generic.List<string>();
            using (buzon)
                try
                {
                    mensajes = Cotizar(folio, f =>
                    {
                        lineas = Control<DataGridView>(f, "dgvDetalleSolicitud").Rows.Count;
                        Control<CheckBox>(f, "cbCorreo1").Checked = true;
                    }, otras: f =>
                    {
                        if (f is FrmCorreosEnvio) Llamar(f, "btnAceptar_Click");
                        return false;
                    });
                }
                finally { Entorno.Ejecutar("DELETE FROM tConfiguracionCorreos"); }
            Assert.Equal(2, lineas);
            string correo = buzon.Correos.SingleOrDefault();
            Assert.True(correo != null, string.Join(" | ", mensajes));
            Assert.Contains("To: compras@oficinas.mx", correo);
            Assert.Contains("From: compras@empresa.mx", correo);
            // el asunto lleva el correo de quien pidió la solicitud, que el envío busca por el número de la cotización
            string asunto = MimeKit.MimeMessage.Load(new MemoryStream(System.Text.Encoding.UTF8.GetBytes(correo))).Subject;
            Assert.Equal("Cotización - ana@empresa.mx, solicitud interna - " + folio, asunto);
            // el PDF adjunto lleva las partidas de la cotización
            string pdf = Path.GetTempFileName();
            File.WriteAllBytes(pdf, Convert.FromBase64String(System.Text.RegularExpressions.Regex.Match(correo, "content-type: application/pdf.*\n.*\ncontent-disposition: attachment.*\n\n([A-Za-z0-9+/=\n]+)").Groups[1].Value));
            string contenido = SolicitudesTests.TextoDelPdf(pdf);
            Assert.Contains("Hojas carta", contenido);
            Assert.Contains("Plumas azules", contenido);
            if (EmpresaContpaqi() == null) Dijo(mensajes, "no se creará la Cotiación");
            else using (SqlConnection c = Entorno.Conexion())
            {
                // las partidas quedan con el número de la cotización, el producto, la cantidad y la unidad de la solicitud
                var partidas = new SqlCommand("SELECT d.IDVersion + '|' + d.Cantidad + '|' + d.Unidad FROM Cotizaciones c JOIN Cotizaciones_det d ON d.IDCotizacion = c.IDCotizacion " +
                    "JOIN Solicitudes s ON CONVERT(varchar, s.idSolicitudDetalle) = d.IDDetSolicitudCot WHERE c.IDCotizacion > 0 AND s.idSolicitud = c.IDSolicitudCot AND c.IDSolicitudCot = " + folio + " ORDER BY d.IDVersion", c).ExecuteReader();
                var leidas = new System.Collections.Generic.List<string>();
                while (partidas.Read()) leidas.Add(partidas.GetString(0));
                Assert.Equal(new[] { "P001|10|Pieza", "P002|20|Pieza" }, leidas);
            }
            Dijo(mensajes, "Se realizó cotización correctamente");
        }
    
        [Fact]
        public void ElegirCorreosYEditarPartidasDeUnProveedor()
        {
            int folio = SolicitudAutorizada();
            Entorno.Ejecutar("DELETE FROM admClientes WHERE CCODIGOCLIENTE = 'PRV02'; INSERT INTO admClientes (CCODIGOCLIENTE, CEMAIL1, CEMAIL2) VALUES ('PRV02', 'compras@oficinas.mx', 'luis@oficinas.mx')");
            string para = null;
            DataTable lineas = null;
            EnElEnvio(folio, f =>
            {
                Control<CheckBox>(f, "cbCorreo1").Checked = true;
                para = Campo<string>(f, "correoPrv1");
                Llamar(f, "btnEditar1_Click");
                lineas = Campo<DataTable>(f, "dgvDetalleProv1");
            }, f =>
            {
                if (f is FrmCorreosEnvio) Llamar(f, "btnAceptar_Click");
                else if (f is frmEdicionCotizacion) { Llamar(f, "tsbTodos_Click"); Llamar(f, "tsbGuardar_Click"); }
                return false;
            });
            // los correos del proveedor elegido (el primero de la lista: Oficinas Modernas)
            Assert.Equal("compras@oficinas.mx;luis@oficinas.mx", para);
            Assert.All(lineas.Rows.Cast<DataRow>(), r => Assert.True((bool)r[0]));
        }
    
        [Fact]
        public void EliminarCotizaciones()
        {
            // de la primera cotización ya se generó la orden de compra en CONTPAQi; la segunda no tiene orden: las dos se borran
            int borrable = CotizacionPorCapturar(), sinOrden = CotizacionPorCapturar();
            ProveedoresContpaqi();
            EnLaCaptura(borrable, f => Llamar(f, "GenerarOCComercial1", Convert.ToDouble(Control<Control>(f, "txtImporte").Text)));
            foreach (int id in new[] { borrable, sinOrden })
            {
                var mensajes = DesdeElMenu<frmEliminarSolicitudes>("tsmiEliminarCot_Click", f =>
                {
                    var grid = Control<DataGridView>(f, "dgvSol");
                    grid.Rows.Cast<DataGridViewRow>().First(r => Convert.ToInt32(r.Cells[1].Value) == id).Cells[0].Value = true;
                    Llamar(f, "tsbEliminarSolicitud_Click");
                }, null, DialogResult.Yes);
                Dijo(mensajes, "se Borraron Correctamente");
            }
            Entorno.Ejecutar("DELETE FROM OrdenesCompra WHERE IDCotizacion = " + borrable);
            using (SqlConnection c = Entorno.Conexion())
            {
                Assert.Equal(0, Convert.ToInt32(new SqlCommand("SELECT COUNT(*) FROM Cotizaciones WHERE IDCotizacion = " + borrable, c).ExecuteScalar()));
                Assert.Equal(0, Convert.ToInt32(new SqlCommand("SELECT COUNT(*) FROM Cotizaciones_det WHERE IDCotizacion IN (" + borrable + ", " + sinOrden + ")", c).ExecuteScalar()));
                Assert.Equal(0, Convert.ToInt32(new SqlCommand("SELECT COUNT(*) FROM Cotizaciones WHERE IDCotizacion = " + sinOrden, c).ExecuteScalar()));
            }
        }
    
        [Fact]
        public void CancelarLaSolicitudDeCotizacionEnCurso()
        {
            SolicitudAutorizada();
            int folio = SolicitudAutorizada();
            string proveedor = null;
            bool listaActiva = false;
            EnElEnvio(folio, f =>
            {
                Llamar(f, "tsbCancelarCotizar_Click");
                proveedor = Control<Label>(f, "txtCod1").Text;
                listaActiva = Control<DataGridView>(f, "dgvSolicitudes").Enabled;
            });
            Assert.Equal("", proveedor);
            Assert.True(listaActiva);
        }
    
        // Reactivar una solicitud: sólo mientras ningún proveedor la haya cotizado.
        [Fact]
        public void ReactivarSolicitudSoloSinCotizaciones()
        {
            int libre = SolicitudAutorizada(), cotizada = SolicitudAutorizada();
            foreach (int folio in new[] { libre, cotizada })
            {
                Entorno.Ejecutar("DELETE FROM tblTableSolicitudes WHERE idSolicitud = " + folio + "; INSERT INTO tblTableSolicitudes VALUES (" + folio + ", 0)");
                Entorno.Ejecutar("INSERT INTO tblTableCompra (idSolicitud) VALUES (" + folio + ")");
            }
            Cotizar(cotizada);

            var mensajes = new System.Collections.Generic.List<string>();
            foreach (int folio in new[] { libre, cotizada })
                mensajes.AddRange(EnLaSolicitud(folio, f => Llamar(f, "TSBReactivatS_Click"), null, DialogResult.Yes));

            Dijo(mensajes, "Imposible reactivar la solicitud");
            using (SqlConnection c = Entorno.Conexion())
            {
                Assert.Equal(1, Convert.ToInt32(new SqlCommand("SELECT activo FROM tblTableSolicitudes WHERE idSolicitud = " + libre, c).ExecuteScalar()));
                Assert.Equal(0, Convert.ToInt32(new SqlCommand("SELECT COUNT(*) FROM tblTableCompra WHERE idSolicitud = " + libre, c).ExecuteScalar()));
                Assert.Equal(0, Convert.ToInt32(new SqlCommand("SELECT activo FROM tblTableSolicitudes WHERE idSolicitud = " + cotizada, c).ExecuteScalar()));
                Assert.Equal(1, Convert.ToInt32(new SqlCommand("SELECT COUNT(*) FROM tblTableCompra WHERE idSolicitud = " + cotizada, c).ExecuteScalar()));
            }
        }
    
        // Existencias: lo que queda en almacén es lo inicial menos lo vendido y lo retirado; no se retira más de eso.
        [Fact]
        public void ConsultarExistenciasYSurtirDesdeAlmacen()
        {
            int folio = SolicitudAutorizada();
            Entorno.Ejecutar("DELETE FROM FAC_Productos; DELETE FROM FAC_Ventas; DELETE FROM FAC_CotProductoKardex; DELETE FROM FAC_CotOrdenRetiroAlmacen; DELETE FROM FAC_CotOrdenRetiroAlmaceDetalle");
            // el almacén lleva los productos por su número en el catálogo de productos
            string hojasId, plumasId;
            using (SqlConnection c = Entorno.Conexion())
            {
                hojasId = new SqlCommand("SELECT Id FROM Productos WHERE Producto = 'P001'", c).ExecuteScalar().ToString();
                plumasId = new SqlCommand("SELECT Id FROM Productos WHERE Producto = 'P002'", c).ExecuteScalar().ToString();
            }
            Entorno.Ejecutar("INSERT INTO FAC_Productos VALUES ('" + hojasId + "', 'Hojas carta', '', 1, 50, 0, 0), ('" + plumasId + "', 'Plumas azules', '', 1, 5, 0, 0)");
            Entorno.Ejecutar("INSERT INTO FAC_Ventas (CodigoProducto, RealCantidad, AnioVenta, Control) VALUES ('" + hojasId + "', 12, " + DateTime.Today.Year + ", 2)");
            Entorno.Ejecutar("INSERT INTO FAC_CotProductoKardex (CodigoProducto, Cantidad, TipoMovimiento) VALUES ('" + hojasId + "', 8, 2)");
            Entorno.Ejecutar("DELETE FROM FAC_CotSolicitudCot WHERE IdCotSolicitudCot = " + folio + "; INSERT INTO FAC_CotSolicitudCot VALUES (" + folio + ", 'Material')");

            double existencia = -1, solicitado = -1;
            var mensajes = EnLaSolicitud(folio, f => Llamar(f, "tsbExistencia_Click"), f =>
            {
                if (!(f is FrmExistencias) || existencia >= 0) return false;
                var datos = Campo<DataTable>(f, "dtDatos");
                DataRow hojas = datos.Rows.Cast<DataRow>().First(r => r[0].ToString() == hojasId);
                existencia = Convert.ToDouble(hojas[5]);
                solicitado = Convert.ToDouble(hojas["Solicitado"]);
                f.BeginInvoke(new Action(() =>
                {
                    hojas["Retirar"] = existencia + 1;   // más de lo que hay: se rechaza
                    Llamar(f, "tsbRegistrar_Click");
                    hojas["Retirar"] = 10;
                    Llamar(f, "tsbRegistrar_Click");
                    f.Close();
                }));
                return false;
            }, DialogResult.Yes);

            Assert.Equal(30, existencia);
            Assert.Equal(10, solicitado);
            Dijo(mensajes, "no puede ser mayor a la existencia");
            Dijo(mensajes, "Se registró la orden de retiro");
            using (SqlConnection c = Entorno.Conexion())
                Assert.Equal(10.0, Convert.ToDouble(new SqlCommand("SELECT d.RetDetCantidadConsumoInterno FROM FAC_CotOrdenRetiroAlmaceDetalle d JOIN FAC_CotOrdenRetiroAlmacen o ON o.IdCotOrdenRetiroAlmacen = d.IdCotOrdenRetiroAlmacen WHERE o.IdCotSolicitudCot = " + folio + " AND d.Codigo = '" + hojasId + "'", c).ExecuteScalar()));
        }
    
        // Surtir desde almacén: la nota queda en la solicitud y se imprime la solicitud con quien la pidió.
        [Fact]
        public void SurtirDesdeAlmacenEImprimirLaSolicitud()
        {
            int folio = SolicitudAutorizada();
            DataTable impresa = null;
            bool visible = false;
            var mensajes = EnLaSolicitud(folio, f =>
            {
                visible = Control<Button>(f, "tsbSurtirAlmacenCotizar").Visible;
                Llamar(f, "tsbSurtirAlmacenCotizar_Click");
            }, f =>
            {
                // sin formatos de reporte configurados el programa ofrece buscar uno: se cierra la búsqueda
                if (f is frmResultadoConsulta) return true;
                if (!(f is frmReporte) || impresa != null) return false;
                impresa = Campo<DataTable>(f, "dt");
                return true;
            }, DialogResult.Yes);
            Assert.True(visible);
            Assert.True(impresa != null, string.Join(" | ", mensajes));
            Assert.Equal(folio + "|Administrador", impresa.Rows[0]["IDSolicitudCot"] + "|" + impresa.Rows[0]["MostrarNombre"]);
            using (SqlConnection c = Entorno.Conexion())
            {
                // la nota se agrega al motivo de la solicitud
                string observaciones = (string)new SqlCommand("SELECT observ1 FROM SolM WHERE idSolicitud = " + folio, c).ExecuteScalar();
                Assert.StartsWith("SE SURTIO DE ALMACEN.", observaciones);
                Assert.EndsWith("Papelería para obra", observaciones);
            }
        }

        [Fact]
        public void RechazarSolicitudDeCotizacion()
        {
            int folio = SolicitudAutorizada(), cotizacion = CotizacionPorCapturar(folio);
            bool listada = true, sinMotivo = false, cerrada = false;
            var mensajes = EnLaSolicitud(folio, f =>
            {
                // cerrar la ventana del motivo sin motivo no rechaza
                Llamar(f, "tsbRechazarSolicitudCotizar_Click");
                sinMotivo = Control<DataGridView>(f, "dgvSolicitudes").Rows.Cast<DataGridViewRow>().Any(r => r.Cells[0].Value.ToString() == folio.ToString());
                Llamar(f, "tsbRechazarSolicitudCotizar_Click");
                listada = Control<DataGridView>(f, "dgvSolicitudes").Rows.Cast<DataGridViewRow>().Any(r => r.Cells[0].Value.ToString() == folio.ToString());
            }, f =>
            {
                if (!(f is frmRechazarDoc)) return false;
                if (!cerrada) return cerrada = true;
                Campo<RichTextBox>(f, "rtbObservacion").Text = "Se compra por convenio";
                Llamar(f, "tsbAceptar_Click");
                return false;
            }, DialogResult.Yes);
            Dijo(mensajes, "Se ha rechazado la Solicitud " + folio);
            Assert.True(sinMotivo);
            Assert.False(listada);
            using (SqlConnection c = Entorno.Conexion())
            {
                Assert.Equal("Rechazado", new SqlCommand("SELECT ITEstatus FROM SolM WHERE idSolicitud = " + folio, c).ExecuteScalar());
                Assert.Equal(0, Convert.ToInt32(new SqlCommand("SELECT COUNT(*) FROM Cotizaciones WHERE IDSolicitudCot = " + folio, c).ExecuteScalar()));
                Assert.Equal(0, Convert.ToInt32(new SqlCommand("SELECT COUNT(*) FROM Cotizaciones_det WHERE IDCotizacion = " + cotizacion, c).ExecuteScalar()));
                Assert.Equal("Se compra por convenio", new SqlCommand("SELECT Motivo FROM Historial WHERE IdTipoMovimiento = 4 AND IdTipoDocumento = 1 AND IdDocumento = " + folio, c).ExecuteScalar());
            }
        }
    
        [Fact]
        public void VerElPdfDeLaSolicitud()
        {
            int folio = SolicitudAutorizada("solicitud.pdf");
            string carpeta = Path.Combine(Path.GetTempPath(), "DocumentosSolicitud" + folio);
            Directory.CreateDirectory(carpeta);
            File.WriteAllText(Path.Combine(carpeta, "solicitud.pdf"), "%PDF-1.4");
            Carpetas(carpeta, "");
            string documento = null, abierto = null;
            EnElEnvio(folio, f =>
            {
                documento = Control<Label>(f, "txtDocSol").Text;
                Llamar(f, "btnVerPDF_Click");
            }, f =>
            {
                if (f is FrmVerPDF) { abierto = ((FrmVerPDF)f).rutaDocPDF; return true; }
                return false;
            });
            Carpetas("", "");
            Assert.Equal("solicitud.pdf", documento);
            Assert.True(File.Exists(abierto));
            Assert.Equal(Path.Combine(carpeta, "solicitud.pdf"), abierto);
            Directory.Delete(carpeta, true);
        }
        // Imprimir la solicitud de cotización enviada, abierta desde la consulta de documentos: el reporte lleva sus partidas.
        [Fact]
        public void ImprimirLaSolicitudDeCotizacionDesdeLaConsulta()
        {
            int cotizacion = CotizacionPorCapturar();
            Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Crystal Decisions\11.5").Dispose();
            DataTable impresa = null;
            bool abierta = false;
            var mensajes = DesdeElMenu<frmConsultaSolicitudes>("consultaDeDocumentosToolStripMenuItem_Click", c =>
            {
                var grid = Control<DataGridView>(c, "dgvCotizacion");
                var fila = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["Column27"].Value.ToString() == cotizacion.ToString());
                grid.CurrentCell = fila.Cells[0];
                Llamar(c, "dgvCotizacion_CellDoubleClick", grid, new DataGridViewCellEventArgs(0, fila.Index));
            }, f =>
            {
                if (f is frmCotizar && !abierta)
                {
                    abierta = true;
                    f.BeginInvoke(new Action(() => { Llamar(f, "tsbImprimirCotizar_Click"); f.Close(); }));
                }
                if (f is frmReporte && impresa == null) impresa = Campo<DataTable>(f, "dt");
                return f is frmReporte || f is frmResultadoConsulta;
            });
            Assert.True(impresa != null, string.Join(" | ", mensajes));
            Assert.Equal(new[] { "Hojas carta", "Plumas azules" }, impresa.Rows.Cast<DataRow>().Select(r => r["Descripcion"].ToString()));
        }

        // Una cotización de proveedor por capturar: la solicitud autorizada dada (o una nueva) enviada al primer proveedor; devuelve su número.
        internal static int CotizacionPorCapturar(int solicitud = 0)
        {
            if (solicitud == 0) solicitud = SolicitudAutorizada();
            else Proveedores();
            var mensajes = Cotizar(solicitud);
            using (SqlConnection c = Entorno.Conexion())
            {
                int cotizacion = Convert.ToInt32(new SqlCommand("SELECT ISNULL(MAX(IDCotizacion), 0) FROM Cotizaciones WHERE IDSolicitudCot = " + solicitud, c).ExecuteScalar());
                if (cotizacion == 0) throw new Exception("CONTPAQi no dio de alta la cotización: " + string.Join(" | ", mensajes));
                return cotizacion;
            }
        }

        // Captura de cotizaciones desde el menú: abre la cotización de la prueba (doble clic en la lista) y hace lo que pida la prueba.
        internal static System.Collections.Generic.List<string> EnLaCaptura(int folio, Action<frmCapturaCotizacion> accion, Func<Form, bool> otras = null, DialogResult respuesta = DialogResult.OK, int usuario = 1)
        {
            return DesdeElMenu<frmCapturaCotizacion>("capturaDeCotizacionesToolStripMenuItem_Click", f =>
            {
                var cotizaciones = Control<DataGridView>(f, "dgvCotizaciones");
                cotizaciones.CurrentCell = cotizaciones.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].Value.ToString() == folio.ToString()).Cells[1];
                Llamar(f, "dgvCotizaciones_DoubleClick");
                accion(f);
            }, otras, respuesta, f => Campo<bool>(f, "inicio"), usuario);
        }

        // Captura los precios dados de las partidas de la cotización (con IVA de 16 %) y la referencia dada (también como sus notas), y la
        // guarda; luego hace en la captura lo que siga.
        internal static System.Collections.Generic.List<string> CapturarPrecios(int cotizacion, string[] precios, Action<frmCapturaCotizacion> despues = null, string referencia = null)
        {
            ProveedoresContpaqi();
            return EnLaCaptura(cotizacion, f =>
            {
                var detalle = Control<DataGridView>(f, "dgvDetalle");
                for (int i = 0; i < precios.Length; i++)
                {
                    detalle.Rows[i].Cells[8].Value = precios[i];
                    detalle.Rows[i].Cells[10].Value = "16";
                    Llamar(f, "dgvDetalle_CellEndEdit", detalle, new DataGridViewCellEventArgs(8, i));
                }
                if (referencia != null) Control<TextBox>(f, "txtRef").Text = Control<TextBox>(f, "txtObservaciones").Text = referencia;
                Llamar(f, "tsbModificarCotizacionC_Click");
                despues?.Invoke(f);
            });
        }

        // Lo que se guarda en la captura (precio, moneda, tipo de cambio y concepto) vuelve al abrir de nuevo la cotización.
        [Fact]
        public void CapturarPreciosDeUnaCotizacion()
        {
            int folio = CotizacionPorCapturar();
            Entorno.Ejecutar("IF NOT EXISTS (SELECT * FROM CONCEPTOS WHERE CIDCONCEPTO = '14') INSERT INTO CONCEPTOS VALUES ('14', '14', 'Compra de importación', 14)");
            Entorno.Ejecutar("IF NOT EXISTS (SELECT * FROM PRES_CONFCONCEPTOS_COTIZACIONES WHERE CONCEPTO = 14) INSERT INTO PRES_CONFCONCEPTOS_COTIZACIONES VALUES (2, 14)");
            Entorno.Ejecutar("IF NOT EXISTS (SELECT * FROM tblTableConceptoCompra WHERE idConcepto = 14) INSERT INTO tblTableConceptoCompra VALUES (14, 1)");
            string guardada = null;
            var mensajes = EnLaCaptura(folio, f =>
            {
                var detalle = Control<DataGridView>(f, "dgvDetalle");
                detalle.Rows[1].Cells[8].Value = "2.5";
                Control<RadioButton>(f, "rbtnDolares").Checked = true;
                Control<TextBox>(f, "txtTC").Text = "20";
                Control<ComboBox>(f, "TSCBConceptosOC").SelectedValue = "14";
                Control<TextBox>(f, "txtObservaciones").Text = "Entregar por la tarde";
                Llamar(f, "tsbModificarCotizacionC_Click");
                guardada = detalle.Rows.Count + "|" + detalle.Rows[1].Cells[8].Value + "|" + Control<TextBox>(f, "txtObservaciones").Text;
            });
            // al guardar, la captura vuelve a leer la cotización guardada sin ningún error (al abrirla sólo avisa que aún no tiene concepto)
            Assert.Equal(new[] { "Cambios Guardados con Exito" }, mensajes.Where(m => !m.StartsWith("No se ha asignado al proyecto un concepto")));
            Assert.Equal("2|2.50|Entregar por la tarde", guardada);
            string reabierta = null;
            // reabierta en dólares muestra el costo en dólares, y guardarla otra vez no lo vuelve a convertir
            for (int vez = 0; vez < 2; vez++)
                EnLaCaptura(folio, f =>
                {
                    reabierta = Control<RadioButton>(f, "rbtnDolares").Checked + "|" + Control<TextBox>(f, "txtTC").Text + "|" + Control<ComboBox>(f, "TSCBConceptosOC").SelectedValue
                        + "|" + Control<DataGridView>(f, "dgvDetalle").Rows[1].Cells[8].Value + "|" + Control<TextBox>(f, "txtObservaciones").Text;
                    Llamar(f, "tsbModificarCotizacionC_Click");
                });
            Assert.Equal("True|20.00|14|2.500000|Entregar por la tarde", reabierta);
            // en dólares el costo de la partida se guarda en pesos (2.5 × 20); las notas, en la cotización
            using (SqlConnection c = Entorno.Conexion())
            {
                Assert.Equal("Entregar por la tarde", new SqlCommand("SELECT NOTAS FROM Cotizaciones WHERE IDCotizacion = " + folio, c).ExecuteScalar());
                Assert.Equal(50.0, Convert.ToDouble(new SqlCommand("SELECT COSTO_UNITARIO FROM COTIZACION_C_DET WHERE ID_PRODUCTO = 'P002' AND ID_COT_C = " + folio, c).ExecuteScalar()));
            }
        }

        // Agregar una partida desde el catálogo de CONTPAQi y cambiar el producto de otra.
        [Fact]
        public void AgregarYEditarPartidasDeLaCotizacion()
        {
            int folio = CotizacionPorCapturar();
            Entorno.Ejecutar("DELETE FROM admUnidadesMedidaPeso WHERE CIDUNIDAD = 1; INSERT INTO admUnidadesMedidaPeso (CIDUNIDAD, CNOMBREUNIDAD) VALUES (1, 'PIEZA')");
            Entorno.Ejecutar("DELETE FROM admProductos WHERE CIDPRODUCTO = 903; INSERT INTO admProductos (CIDPRODUCTO, CCODIGOPRODUCTO, CNOMBREPRODUCTO, CTIPOPRODUCTO, CSTATUSPRODUCTO, CIDUNIDADBASE) VALUES (903, 'P003', 'Folders', 1, 1, 1)");
            Entorno.Ejecutar("DELETE FROM Productos WHERE pro_id IN (1, 3); INSERT INTO Productos (pro_id, pro_codigo, pro_nombre, pro_codUnidadMedida, pro_costoPonderado, pro_costoM2Ponderado, pro_costoM3Ponderado) VALUES (1, 'P001', 'Hojas carta', 'PZA', 4, 0, 0), (3, 'P003', 'Folders', 'PZA', 1.5, 0, 0)");
            string agregada = null, editada = null, r = "";
            var mensajes = EnLaCaptura(folio, f =>
            {
                var detalle = Control<DataGridView>(f, "dgvDetalle");
                Llamar(f, "btnAgregar_Click");
                agregada = detalle.Rows.Count + "|" + detalle.Rows[2].Cells[2].Value + "|" + detalle.Rows[2].Cells[5].Value;
                detalle.CurrentCell = detalle.Rows[1].Cells[3];
                Llamar(f, "btnEditar_Click");
                editada = detalle.Rows[1].Cells[2].Value + "|" + detalle.Rows[1].Cells[5].Value;
            }, f =>
            {
                if (r.Contains(f.GetType().Name)) return true;
                r += " " + f.GetType().Name;
                if (f is FrmAgregarProducto a)
                {
                    a.cbProducto.SelectedValue = 903;
                    a.txtCantidad.Text = "3";
                    a.txtPrecioUnitario.Text = "4";
                    f.BeginInvoke(new Action(() => Llamar(f, "tsbAgregar_Click")));
                }
                else if (f is frmEditarProducto)
                {
                    Campo<ComboBox>(f, "cbProducto").SelectedValue = 3;
                    Campo<NumericUpDown>(f, "nudCantidad").Value = 15;
                    f.BeginInvoke(new Action(() => Llamar(f, "tsbGuardar_Click")));
                }
                else return true;
                return false;
            });
            Assert.True(agregada == "3|P003|3", agregada + " || " + string.Join(" | ", mensajes));
            Assert.True(editada == "P003|15", editada + " || " + string.Join(" | ", mensajes));
        }

        // Marcar como vista la cotización y traer los precios con que ya se le compró al proveedor.
        [Fact]
        public void MarcarVistaYTraerHistorialDePrecios()
        {
            // al proveedor ya se le compraron Plumas azules a 2.75: su cotización capturada pasó a orden de compra
            int anterior = CotizacionPorCapturar();
            ProveedoresContpaqi();
            EnLaCaptura(anterior, f =>
            {
                Control<DataGridView>(f, "dgvDetalle").Rows[1].Cells[8].Value = "2.75";
                Llamar(f, "tsbModificarCotizacionC_Click");
                Llamar(f, "GenerarOCComercial1", Convert.ToDouble(Control<Control>(f, "txtImporte").Text));
            });
            int folio = CotizacionPorCapturar();
            string precio = null;
            EnLaCaptura(folio, f =>
            {
                Control<CheckBox>(f, "chkVisto").Checked = true;
                Llamar(f, "btnHistPrecios_Click");
                precio = Control<DataGridView>(f, "dgvDetalle").Rows[1].Cells[8].Value.ToString();
            });
            Entorno.Ejecutar("DELETE FROM OrdenesCompra WHERE IDCotizacion = " + anterior);
            Assert.Equal("2.75", precio);
            using (SqlConnection c = Entorno.Conexion())
                Assert.Equal(1, Convert.ToInt32(new SqlCommand("SELECT COUNT(*) FROM SO_MarcadoCotizaciones WHERE Visto = 1 AND IDEmpleado = 1 AND IDDocumento = " + folio, c).ExecuteScalar()));
        }

        // La cotización capturada se envía por correo (con su PDF) desde la cuenta de salida de la empresa, y queda por aprobar.
        [Fact]
        public void EnviarLaCotizacionCapturadaPorCorreo()
        {
            int folio = CotizacionPorCapturar();
            var buzon = new BuzonSmtp();
            Entorno.Ejecutar("DELETE FROM tConfiguracionCorreos; INSERT INTO tConfiguracionCorreos (SMTPHost, SMTPPort, mailEnvio, passEnvio) VALUES ('127.0.0.1', " + buzon.Puerto + ", 'compras@empresa.mx', 'secreto')");
            Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Business Objects\Suite XI 3.1").Dispose();
            // el correo de quien hizo la solicitud, como lo guarda la ventana de usuarios
            Entorno.Ejecutar("UPDATE Presupuesto_Usuario SET Correo = 'ana@empresa.mx' WHERE idUsuario = 1");
            string estado = null;
            var mensajes = new System.Collections.Generic.List<string>();
            using (buzon)
            {
                try
                {
                    // la captura abierta por quien compra, con el envío y la captura de cotizaciones de la ventana de permisos
                    mensajes = EnLaCaptura(folio, f =>
                    {
                        Assert.True(Control<Button>(f, "tsbReEnvioCorreo").Enabled);
                        Llamar(f, "tsbReEnvioCorreo_Click");
                        estado = Control<Label>(f, "lblMenEstCorr").Text;
                    }, f =>
                    {
                        if (!(f is FrmCorreosEnvio)) return false;
                        Llamar(f, "btnAceptar_Click");
                        return false;
                    }, usuario: Compradora.Value);
                }
                finally { Entorno.Ejecutar("DELETE FROM tConfiguracionCorreos; UPDATE Presupuesto_Usuario SET Correo = NULL WHERE idUsuario = 1"); }
                string correo = buzon.Correos.SingleOrDefault();
                Assert.True(correo != null, string.Join(" | ", mensajes));
                // a quien hizo la solicitud, con el PDF de la cotización y sus partidas
                Assert.Contains("To: ana@empresa.mx", correo);
                Assert.Contains("From: compras@empresa.mx", correo);
                Assert.Contains("filename=Cotizacion_" + folio + "_", correo);
                string pdf = Path.GetTempFileName();
                File.WriteAllBytes(pdf, Convert.FromBase64String(System.Text.RegularExpressions.Regex.Match(correo, "content-type: application/pdf.*\n.*\ncontent-disposition: attachment.*\n\n([A-Za-z0-9+/=\n]+)").Groups[1].Value));
                Assert.Contains("Plumas azules", SolicitudesTests.TextoDelPdf(pdf));
            }
            Assert.Equal("POR APROBAR", estado);
            using (SqlConnection c = Entorno.Conexion())
                Assert.Equal("POR APROBAR", new SqlCommand("SELECT MENSAJE FROM ORDENCOMPRA_Cliente WHERE IDORDEN = " + folio, c).ExecuteScalar());
        }

        // De cotización a orden de compra: no con artículos inactivos, y sin licencia vigente tampoco.
        [Fact]
        public void GenerarOrdenDeCompraDesdeLaCotizacion()
        {
            int folio = CotizacionPorCapturar();
            // en la ventana de productos, las Plumas azules se desactivan o cambian de código
            void Plumas(string boton, string codigo) => DesdeElMenu<frmAdministracionProductos>("productosToolStripMenuItem_Click", f =>
            {
                var productos = Control<DataGridView>(f, "dgvDatos");
                var fila = productos.Rows.Cast<DataGridViewRow>().First(r => r.Cells[2].Value?.ToString() == "Plumas azules");
                productos.CurrentCell = fila.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                Llamar(f, "dgvDatos_CellClick", productos, new DataGridViewCellEventArgs(0, fila.Index));
                Control<TextBox>(f, "txtCodigo").Text = codigo;
                Llamar(f, boton);
            }, null, DialogResult.Yes);
            Plumas("tsbDesactivar_Click", "P002");
            System.Collections.Generic.List<string> inactivo, noExiste;
            try { inactivo = EnLaCaptura(folio, f => Llamar(f, "tsbGenerarOCCotizacionC_Click")); }
            finally { Entorno.Ejecutar("UPDATE PRODUCTOS SET Activo = 1 WHERE NOMBRE = 'Plumas azules'"); }
            Plumas("tsbGuardar_Click", "P002-B");
            try { noExiste = EnLaCaptura(folio, f => Llamar(f, "tsbGenerarOCCotizacionC_Click")); }
            finally { Plumas("tsbGuardar_Click", "P002"); }
            var sinLicencia = EnLaCaptura(folio, f => Llamar(f, "tsbGenerarOCCotizacionC_Click"));
            Dijo(inactivo, "El artículo: P002 seleccionado está inactivo");
            Dijo(noExiste, "seleccionado no existe en la base de datos");
            Dijo(sinLicencia, "Se encontraron errores al momento de afectar la Compra-Venta");
        }
            // Pasada la licencia (lo que sigue es GenerarOCComercial1): la orden se da de alta en CONTPAQi con las partidas de la cotización, y en las órdenes del programa autorizada, con su autorización.
        [Fact]
        public void GenerarOrdenDeCompraEnContpaqi()
        {
            int folio = CotizacionPorCapturar();
            ProveedoresContpaqi();
            var mensajes = EnLaCaptura(folio, f =>
            {
                Control<TextBox>(f, "txtRef").Text = "REF-" + folio;
                Llamar(f, "GenerarOCComercial1", Convert.ToDouble(Control<Control>(f, "txtImporte").Text));
            });
            Dijo(mensajes, "Se generó la Orden de Compra correctamente");
            string[] documentos = File.ReadAllLines(Path.Combine(EmpresaContpaqi(), "documentos.txt")), movimientos = File.ReadAllLines(Path.Combine(EmpresaContpaqi(), "movimientos.txt"));
            string documento = documentos.Single(l => l.Contains("\tREF-" + folio + "\t")).Split('\t')[Array.IndexOf(documentos[0].Split('\t'), "CIDDOCUMENTO")];
            int columna = Array.IndexOf(movimientos[0].Split('\t'), "CIDDOCUMENTO");
            Assert.Equal(2, movimientos.Count(l => l.Split('\t')[columna] == documento));
            using (SqlConnection c = Entorno.Conexion())
            {
                // la orden es del proveedor que cotizó (el primero de la lista del envío)
                var orden = new SqlCommand("SELECT Estatus + '|' + CONVERT(varchar, IDDocumentoComercial) + '|' + CONVERT(varchar, (SELECT COUNT(*) FROM AUTORIZACIONES WHERE ID_USUARIO = 1 AND ID_ORDEN_COMPRA = IDOrdenCompra)) + '|' + CodProveedor FROM OrdenesCompra WHERE IDCotizacion = " + folio, c).ExecuteScalar();
                Assert.Equal("AUTORIZADA|" + documento + "|1|PRV02", orden);
            }
            Entorno.Ejecutar("DELETE FROM OrdenesCompra WHERE IDCotizacion = " + folio);
        }
            // Cancelar la captura en curso deja la lista como al abrir; imprimir con plantilla abre el reporte de la cotización grabada.
        [Fact]
        public void CancelarEImprimirLaCotizacion()
        {
            int folio = CotizacionPorCapturar();
            // Crystal Reports instalado, como lo busca la ventana
            Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Business Objects\Suite XI 3.1").Dispose();
            int lineas = -1;
            bool lista = false;
            string reporte = null, pdf = Path.Combine(Path.GetTempPath(), "cotizacion" + folio + ".pdf");
            var mensajes = EnLaCaptura(folio, f =>
            {
                Control<DataGridView>(f, "dgvDetalle").Rows[0].Cells[8].Value = "4.5";
                Llamar(f, "tsbModificarCotizacionC_Click");
                Llamar(f, "tsbCancelarCotizacionC_Click");
                lineas = Control<DataGridView>(f, "dgvDetalle").Rows.Count;
                var cotizaciones = Control<DataGridView>(f, "dgvCotizaciones");
                lista = cotizaciones.Enabled && cotizaciones.Rows.Cast<DataGridViewRow>().Any(r => r.Cells[0].Value.ToString() == folio.ToString());
                cotizaciones.CurrentCell = cotizaciones.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].Value.ToString() == folio.ToString()).Cells[1];
                Llamar(f, "dgvCotizaciones_DoubleClick");
                Llamar(f, "tsbImprimirCotizacionC_Click");
                var abierto = Application.OpenForms.OfType<frmReporte>().FirstOrDefault();
                reporte = abierto == null ? null : Campo<string>(abierto, "reporte");
                abierto?.generarPDF(pdf);
                abierto?.Close();
            }, f => f is frmBotImp);
            Assert.Equal(0, lineas);
            Assert.True(lista);
            Assert.True(reporte == "r63_modCotizacion.rpt", reporte + " | " + string.Join(" | ", mensajes));
            // la plantilla lleva las partidas de la cotización grabada
            var texto = new System.Diagnostics.Process { StartInfo = new System.Diagnostics.ProcessStartInfo("pdftotext", "-layout " + pdf + " -") { RedirectStandardOutput = true, UseShellExecute = false } };
            texto.Start();
            string contenido = texto.StandardOutput.ReadToEnd();
            texto.WaitForExit();
            File.Delete(pdf);
            Assert.Contains("Hojas carta", contenido);
            Assert.Contains("Plumas azules", contenido);
            Assert.Contains("45", contenido);
        }
            // Comparativo: las cotizaciones de la solicitud lado a lado, con sus totales, y su exportación a Excel.
        [Fact]
        public void CompararCotizacionesYExportarlas()
        {
            // una solicitud enviada a los dos proveedores (las partidas del segundo vistas antes en su edición, que nombra al otro
            // proveedor) y sus precios capturados (con IVA del 16 %)
            int folio = SolicitudAutorizada();
            Cotizar(folio, f => Llamar(f, "btnEditar2_Click"), true, f =>
            {
                if (f is frmEdicionCotizacion) Llamar(f, "tsbGuardar_Click");
                return false;
            });
            int[] cotizaciones;
            using (SqlConnection c = Entorno.Conexion())
            {
                // el envío no guarda como precio el nombre del otro proveedor
                Assert.Equal(0, Convert.ToInt32(new SqlCommand("SELECT COUNT(*) FROM Cotizaciones_det d JOIN Cotizaciones q ON q.IDCotizacion = d.IDCotizacion WHERE q.IDSolicitudCot = " + folio + " AND d.Precio <> ''", c).ExecuteScalar()));
                var leidas = new SqlCommand("SELECT IDCotizacion FROM Cotizaciones WHERE IDSolicitudCot = " + folio + " ORDER BY CodigoProveedor", c).ExecuteReader();
                var ids = new System.Collections.Generic.List<int>();
                while (leidas.Read()) ids.Add(Convert.ToInt32(leidas[0]));
                cotizaciones = ids.ToArray();
            }
            bool comparar = false;
            foreach (var (cotizacion, precio) in new[] { (cotizaciones[0], "5"), (cotizaciones[1], "6") })
                EnLaCaptura(cotizacion, f =>
                {
                    foreach (DataGridViewRow r in Control<DataGridView>(f, "dgvDetalle").Rows) { r.Cells[8].Value = precio; r.Cells[10].Value = "16"; }
                    Llamar(f, "tsbModificarCotizacionC_Click");
                    comparar = Campo<Button>(f, "tsbCompCot").Visible;
                });
            Assert.True(comparar);
            string carpeta = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Resultados de busqueda");
            string[] hojas = null, totales = null, proveedores = null;
            Form comparativo = null;
            var mensajes = EnLaCaptura(cotizaciones[0], f => Llamar(f, "tsbCompCot_Click"), f =>
            {
                if (!(f is frmCompCot) || hojas != null) return false;
                hojas = new string[0];
                comparativo = f;
                f.BeginInvoke(new Action(() =>
                {
                    var grid = Control<DataGridView>(f, "dgvCotizaciones");
                    if (grid.Rows.Count >= 4 && grid.Columns.Count >= 4)
                    {
                        proveedores = new[] { grid.Rows[1].Cells[2].Value?.ToString(), grid.Rows[1].Cells[3].Value?.ToString() };
                        totales = new[] { grid.Rows[grid.Rows.Count - 1].Cells[2].Value?.ToString(), grid.Rows[grid.Rows.Count - 1].Cells[3].Value?.ToString() };
                        Llamar(f, "tsbExpExcel_Click");
                        hojas = Directory.Exists(carpeta) ? Directory.GetFiles(carpeta, "ComparativoCotizaciones_" + folio + "_*.xlsx") : new string[0];
                    }
                    f.Close();
                }));
                return false;
            });
            comparativo?.Dispose();   // la ventana que abre el comparativo no la libera
            Assert.True(proveedores != null, string.Join(" | ", mensajes));
            Assert.Equal(new[] { "Papelera del Norte", "Oficinas Modernas" }, proveedores);
            // con impuestos (16 %): 10 hojas y 20 plumas
            Assert.Equal(new[] { 174.0, 208.8 }, totales.Select(t => Math.Round(Convert.ToDouble(t, System.Globalization.CultureInfo.InvariantCulture), 2)));
            Assert.Single(hojas);
        }
            // Historial: sólo los proveedores que ya surtieron artículos de la solicitud; y el PDF de la cotización del proveedor.
        [Fact]
        public void HistorialDeProveedoresYPdfDeLaCotizacion()
        {
            Cotizar(SolicitudAutorizada());
            int folio = SolicitudAutorizada();
            string carpeta = Path.Combine(Path.GetTempPath(), "CotizacionesProv" + folio);
            Directory.CreateDirectory(carpeta);
            File.WriteAllText(Path.Combine(carpeta, "cotizacion" + folio + ".pdf"), "%PDF-1.4");
            Carpetas("", carpeta);
            string[] historial = null;
            string abierto = null;
            EnLaSolicitud(folio, f =>
            {
                Control<CheckBox>(f, "chklHistorialProv").Checked = true;
                historial = Control<DataGridView>(f, "dgvProveedores").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value?.ToString()).ToArray();
                // el archivo que se eligió en la carpeta de cotizaciones
                f.GetType().GetField("ArchDirectCotTemp", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(f, "cotizacion" + folio + ".pdf");
                Llamar(f, "btnVerPDFCoti_Click");
            }, f =>
            {
                if (f is FrmVerPDF) { abierto = ((FrmVerPDF)f).rutaDocPDF; return true; }
                return false;
            });
            Carpetas("", "");
            Directory.Delete(carpeta, true);
            // Oficinas Modernas ya cotizó sus artículos
            Assert.Contains("PRV02", historial);
            Assert.Equal(Path.Combine(carpeta, "cotizacion" + folio + ".pdf"), abierto);
        }
    }
}
