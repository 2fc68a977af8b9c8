using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Sistema_Presupuesto.Tests
{
    public class ConexionTests
    {
        [Fact]
        public void ProbarConexionAceptaLaClaveCorrectaYRechazaOtra()
        {
            var funciones = new clsFunciones();
            Assert.True(funciones.QueryProbarConexion(Entorno.Clave, Entorno.Usuario, Entorno.Servidor));
            Assert.False(funciones.QueryProbarConexion("otra", Entorno.Usuario, Entorno.Servidor));
        }

        [Fact]
        public void LasFuncionesDeDatosInsertanLeenYActualizan()
        {
            var f = new clsFunciones();
            using (SqlConnection conexion = Entorno.Conexion())
            {
                f.CrearBaseD("CREATE TABLE PruebaFunciones (Id int IDENTITY(1,1) PRIMARY KEY, Nombre varchar(50), Activo bit)", conexion);
                Assert.True(f.existeTabla("PruebaFunciones", conexion));
                Assert.False(f.existeTabla("NoExiste", conexion));

                Assert.False(f.setInsertQuery("PruebaFunciones", "Nombre, Activo", "'Papelería', 1", conexion)); // devuelve si hubo error
                Assert.Equal(1, f.getSelectQueryIdentity(conexion));
                f.setInsertQuery("PruebaFunciones", "Nombre, Activo", "'Limpieza', 0", conexion);

                f.setUpdateQuery("PruebaFunciones", "Activo = 1", "Nombre = 'limpieza'", conexion);
                DataTable activos = f.getSelectQueryBusquedaGrid("PruebaFunciones", "Id, Nombre", "WHERE Activo = 1", conexion);
                Assert.Equal(new[] { "Papelería", "Limpieza" }, activos.Rows.Cast<DataRow>().Select(r => r["Nombre"].ToString()));
                Assert.Equal("Limpieza", f.getSelectQueryString("PruebaFunciones", "Nombre", "Id = 2", conexion));
                Assert.Equal(2, f.getSelectQueryInt("PruebaFunciones", "COUNT(*)", "", conexion));
                Assert.Equal(2, f.doObtenerMaximo("PruebaFunciones", "Id", conexion));
            }
        }

        [Fact]
        public void ElAccesoListaLasBasesDeDatosDelServidor()
        {
            Entorno.ConfigurarAcceso();
            using (var acceso = new frmAccesoSistema())
            {
                acceso.Show();
                var grid = (DataGridView)acceso.Controls.Find("dgvEmpresas", true).Single();
                var empresas = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()).ToList();
                Assert.Contains(Entorno.Empresa, empresas);
                Assert.Contains("master", empresas);
            }
        }
    }
}
