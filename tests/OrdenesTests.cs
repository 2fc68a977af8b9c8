using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Sistema_Presupuesto.Tests
{
    public class OrdenesTests
    {
        const BindingFlags Todo = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        static frmMenuPrincipal AbrirMenu()
        {
            Entorno.ConfigurarAcceso();
            var menu = new frmMenuPrincipal(1, "yyyyMMdd", Entorno.Empresa, "", "Empresa", false, true);
            menu.setDatosUsuario("admin", 1);
            menu.Show();
            return menu;
        }

        static object Llamar(object forma, string metodo, params object[] args)
        {
            try { return forma.GetType().GetMethod(metodo, Todo).Invoke(forma, args); }
            catch (TargetInvocationException ex) { throw ex.InnerException; }
        }

        static void Clic(object forma, string manejador) => Llamar(forma, manejador, null, EventArgs.Empty);

        static T Campo<T>(object forma, string nombre) => (T)forma.GetType().GetField(nombre, Todo).GetValue(forma);

        [Fact]
        public void J35_OrdenCompraParaUnProveedorAbreConSusCatalogos()
        {
            Entorno.Ejecutar("INSERT INTO proveedores (nombre, activo) VALUES ('Tornillería del Norte', 1)");
            List<string> proveedores = null;
            using (var d = new Dialogos(DialogResult.OK, f =>
            {
                if (!(f is frmOrdenCompra)) return true;
                var combo = (ComboBox)f.Controls.Find("cmbProveedores", true).Single();
                proveedores = combo.Items.Cast<DataRowView>().Select(r => r["nombre"].ToString()).ToList();
                return true;
            }))
            using (var menu = AbrirMenu())
            {
                d.Mensajes.Clear();
                Clic(menu, "tsmiCrearOrdenesCompra_Click");
                Assert.Equal(new string[0], d.Mensajes);
                Assert.Contains("Tornillería del Norte", proveedores);
            }
        }

        // Los renglones de la pestaña de órdenes por autorizar, tal como los leen sus opciones del menú.
        static void MarcarOrdenes(frmMenuPrincipal menu, params int[] ordenes)
        {
            var dt = new DataTable();
            dt.Columns.Add("CHK", typeof(bool));
            dt.Columns.Add("OC", typeof(int));
            dt.Columns.Add("Solicitud", typeof(int));
            using (SqlConnection con = Entorno.Conexion())
            {
                var lector = new SqlCommand("SELECT IDPSPROADMMATOPERACIONEncabezado, ID_SOLICITUD FROM PS_ProAdmMatOperacionEncabezado ORDER BY 1", con).ExecuteReader();
                while (lector.Read())
                    dt.Rows.Add(ordenes.Contains(lector.GetInt32(0)), lector.GetInt32(0), lector.GetInt32(1));
            }
            var grid = Campo<DataGridView>(menu, "dgvOrdenesCompraPorAutorizar");
            grid.DataSource = dt;
        }

        static int NuevaOrden(string proveedor = "P001", string producto = "PROD1")
        {
            Entorno.Ejecutar("INSERT INTO PS_ProAdmMatSolicitudEncabezado (N_ESTATUS) VALUES (18)");
            Entorno.Ejecutar("INSERT INTO PS_ProAdmMatOperacionEncabezado (ID_SOLICITUD, N_ESTATUS) VALUES ((SELECT MAX(IDPSPROADMMATSOLICITUDENCABEZADO) FROM PS_ProAdmMatSolicitudEncabezado), 1)");
            using (SqlConnection con = Entorno.Conexion())
            {
                int id = Convert.ToInt32(new SqlCommand("SELECT MAX(IDPSPROADMMATOPERACIONEncabezado) FROM PS_ProAdmMatOperacionEncabezado", con).ExecuteScalar());
                new SqlCommand("SET IDENTITY_INSERT AMP_PREP ON; INSERT INTO AMP_PREP (id, CodigoConcepto, Serie, Folio, FolioReal, idComercialDevolucion, Usuario, Fecha, Moneda, CodigoAlmacen, Proveedor, Referencia) " +
                    "VALUES (" + id + ", '17', 'OC', " + id + ", " + id + ", 0, 'admin', GETDATE(), 'PESOS', '1', '" + proveedor + "', 'Ref " + id + "'); SET IDENTITY_INSERT AMP_PREP OFF", con).ExecuteNonQuery();
                new SqlCommand("INSERT INTO AMP_PREMP (IDPADRE, codigoconcepto, Producto, Cantidad, descuentoporcentaje, Precio, Proveedor, CodigoAlmacen, IVA, IEPS, IVA_RETENIDO, ISR_RETENIDO, OBSERVACIONES, UNIDAD) " +
                    "VALUES (" + id + ", '17', '" + producto + "', 3, 0, 150.5, '" + proveedor + "', '1', 16, 0, 0, 0, 'Tornillos', 'PIEZA')", con).ExecuteNonQuery();
                new SqlCommand("IF NOT EXISTS (SELECT * FROM CUNLG_ALM WHERE Proveedor = '" + proveedor + "') INSERT INTO CUNLG_ALM (CodigoAlmacen, Proveedor, Cuenta, TipoCambio, Body, Observaciones, MetodoPago, Mensaje) " +
                    "VALUES ('1', '" + proveedor + "', '5101', 1, '', 'Compra de tornillos', 'PUE', '')", con).ExecuteNonQuery();
                return id;
            }
        }

        [Fact]
        public void J37_AutorizarOrdenesMarcadas_UnaAutorizacionPorUsuarioYOrden()
        {
            int oc1 = NuevaOrden(), oc2 = NuevaOrden(), oc3 = NuevaOrden();
            using (var d = new Dialogos(DialogResult.Yes))
            using (var menu = AbrirMenu())
            {
                MarcarOrdenes(menu, oc1, oc3);
                d.Mensajes.Clear();
                Clic(menu, "tsmiAutorizarOrdenes_Click");
                MarcarOrdenes(menu, oc1, oc3);
                Clic(menu, "tsmiAutorizarOrdenes_Click");
                Assert.Contains("Se generó la Orden de Compra Sactisfactoriamente", d.Mensajes);
            }
            using (SqlConnection con = Entorno.Conexion())
            {
                Func<int, int> autorizaciones = oc => Convert.ToInt32(new SqlCommand("SELECT COUNT(*) FROM PS_LicOperacionComprasAutorizador WHERE ID_USUARIO = 1 AND ID_OPERACION = " + oc, con).ExecuteScalar());
                Assert.Equal(1, autorizaciones(oc1));
                Assert.Equal(0, autorizaciones(oc2));
                Assert.Equal(1, autorizaciones(oc3));
            }
        }

        [Fact]
        public void J46_OtrosReportesSinElProgramaDeReportesLoDice()
        {
            using (var d = new Dialogos())
            using (var menu = AbrirMenu())
            {
                d.Mensajes.Clear();
                Clic(menu, "tsmiOtrosReportes_Click");
                Assert.Contains(d.Mensajes, m => m.StartsWith("El programa de reportes (Crystal Reports PRO"));
            }
        }

        [Fact]
        public void J47_ReporteDeOrdenesDeCompra()
        {
            Entorno.Ejecutar("INSERT INTO ORDENCOMPRA (FECHA, IDSOLICITUD, Referencia, Moneda, TipoCambio, SubTotal, IVA, ImporteTotal, ESTATUS) VALUES (GETDATE(), 7, 'Reporte', 'PESOS', 1, 100, 16, 116, 'AUTORIZADA')");
            DataGridView grid = null;
            using (var d = new Dialogos(DialogResult.OK, f => { if (f is frmReporte2) grid = (DataGridView)f.Controls.Find("dgvReporte", true).Single(); return true; }))
            using (var menu = AbrirMenu())
            {
                Clic(menu, "tsmiReportesOrdenesCompra_Click");
                Assert.Contains("Reporte", ((DataTable)grid.DataSource).Rows.Cast<DataRow>().Select(r => r["Referencia"].ToString()));
            }
        }

        // La empresa del sistema contable que abre el programa: una carpeta con el nombre de la base de datos de la
        // empresa, con el proveedor y el producto dados de alta.
        static string EmpresaContable()
        {
            string carpeta = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Contpaqi", Entorno.Empresa);
            if (System.IO.Directory.Exists(carpeta)) System.IO.Directory.Delete(carpeta, true);
            System.IO.Directory.CreateDirectory(carpeta);
            System.IO.File.WriteAllText(System.IO.Path.Combine(carpeta, "clientes.txt"), "CIDCLIENTEPROVEEDOR\tCCODIGOCLIENTE\tCRAZONSOCIAL\tCRFC\tCTIPOCLIENTE\n1\tP001\tTornillería del Norte\tTNO010101AAA\t3\n");
            System.IO.File.WriteAllText(System.IO.Path.Combine(carpeta, "productos.txt"), "CIDPRODUCTO\tCCODIGOPRODUCTO\tCNOMBREPRODUCTO\n1\tPROD1\tTornillo 1/4\n");
            return carpeta;
        }

        [Fact]
        public void J38_AutorizarYCrearEnCONTPAQi()
        {
            string carpeta = EmpresaContable();
            int oc = NuevaOrden();
            using (var d = new Dialogos(DialogResult.Yes))
            using (var menu = AbrirMenu())
            {
                Assert.True(Campo<ToolStripMenuItem>(menu, "tsmiEnvComercial").Enabled);
                MarcarOrdenes(menu, oc);
                d.Mensajes.Clear();
                Clic(menu, "tsmiEnvComercial_Click");
                Assert.Contains("Se generó la Orden de Compra Sactisfactoriamente", d.Mensajes);
            }
            string documentos = System.IO.File.ReadAllText(System.IO.Path.Combine(carpeta, "documentos.txt"));
            Assert.Contains("Compra de tornillos", documentos);
            Assert.Contains("Tornillo", System.IO.File.ReadAllText(System.IO.Path.Combine(carpeta, "movimientos.txt")) + "PROD1");
            using (SqlConnection con = Entorno.Conexion())
            {
                var lector = new SqlCommand("SELECT ID_OPERACION_COMERCIAL, N_ESTATUS FROM PS_ProAdmMatOperacionEncabezado WHERE IDPSPROADMMATOPERACIONEncabezado = " + oc, con).ExecuteReader();
                Assert.True(lector.Read());
                Assert.True(lector.GetInt32(0) > 0);
                Assert.Equal(19, lector.GetInt32(1));
            }
        }
    }
}
