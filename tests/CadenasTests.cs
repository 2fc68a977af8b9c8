/*
 * Builds seven forms whose designer code reads names and texts from the strings table, and checks
 * two things on each. First, the form's Name must equal its class name. Second, every field
 * declared on the form that holds a control, tool strip item or grid column must have a Name equal
 * to the field's name. Mismatches from all forms are gathered into one list and checked once at
 * the end, so a single run reports all of them. A few sample texts, a font and a column binding
 * are also checked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static Sistema_Presupuesto.Tests.Reflexion;

namespace Sistema_Presupuesto.Tests
{
    // Las formas cuyo código de diseño lee sus nombres y textos de la tabla de cadenas (Cadenas.tsv).
    public class CadenasTests
    {
        [Fact]
        public void LasFormasConCadenasOcultasNombranCadaControlComoSuCampo()
        {
            Entorno.ConfigurarAcceso();
            var errores = new List<string>();
            using (new Dialogos())
            {
                var cotizar = new frmCotizar("dd/MM/yyyy", Entorno.Empresa, "", 1);
                var ejercido = new FrmPresupuestoEjercido();
                var autorizacionSolicitud = new frmRequiereAutorizacion(Entorno.Empresa, 1, "SOLICITUD", "NORMAL", 1);
                var autorizacionOrden = new frmRequiereAutorizacion(Entorno.Empresa, "ORDEN COMPRA", "NORMAL", 1500.0, 1);
                var cancela = new frmOrdenCompraCancela(Entorno.Empresa, "dd/MM/yyyy", 1);
                var reporte = new frmReporte("", new DataTable(), "", "Solicitud", Entorno.Empresa);
                var consulta = new frmResultadoConsulta();

                foreach (Form forma in new Form[] { cotizar, ejercido, autorizacionSolicitud, autorizacionOrden, cancela, reporte, consulta })
                {
                    // The form's Name must match its type, so frmCotizar must be named
                    // "frmCotizar".
                    Assert.Equal(forma.GetType().Name, forma.Name);
                    // Mismatches are gathered here instead of asserted, so the remaining forms are
                    // still checked.
                    errores.AddRange(NombresDistintos(forma));
                }

                // Find with true also searches nested containers. Single fails if no grid or more
                // than one grid has this name.
                Assert.Equal("PROVEEDOR", cotizar.Controls.Find("dgvProveedores", true).OfType<DataGridView>().Single().Columns["cNombre"].DataPropertyName);
                Assert.Equal("Tahoma", Campo<Button>(cotizar, "tsbCotizar").Font.OriginalFontName);
                Assert.Equal("Guardar", Campo<ToolStripItem>(ejercido, "tsbGuardar").Text);
                Assert.Equal("Datos Generales del Presupuesto", Campo<Label>(ejercido, "lblTituloDatos").Text);
                Assert.Equal("Autorización", Campo<GroupBox>(autorizacionSolicitud, "groupBox1").Text);
                Assert.Equal("La orden de compra requiere autorización para ser generada.", Campo<Label>(autorizacionOrden, "label1").Text);
                Assert.Equal("Reporte", reporte.Text);

                foreach (Form forma in new Form[] { cotizar, ejercido, autorizacionSolicitud, autorizacionOrden, cancela, reporte, consulta })
                    forma.Dispose();
            }
            // A failure lists entries such as FrmPresupuestoEjercido.tsbGuardar =
            // "toolStripButton1".
            Assert.Empty(errores);
        }

        // Cada control, botón de barra o columna que la forma guarda en un campo debe llamarse como ese campo.
        private static IEnumerable<string> NombresDistintos(Form forma)
        {
            // DeclaredOnly limits the search to fields of the form's own class, which leaves out
            // fields inherited from Form.
            foreach (FieldInfo campo in forma.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                string nombre;
                object valor = campo.GetValue(forma);
                // Null fields and fields of any other type match none of the three cases and are
                // skipped.
                if (valor is Control control) nombre = control.Name;
                else if (valor is ToolStripItem item) nombre = item.Name;
                else if (valor is DataGridViewColumn columna) nombre = columna.Name;
                else continue;
                // The field name is compared with the component's Name exactly, so a difference in
                // letter case also counts as a mismatch.
                if (nombre != campo.Name)
                    yield return forma.Name + "." + campo.Name + " = \"" + nombre + "\"";
            }
        }

    }
}
