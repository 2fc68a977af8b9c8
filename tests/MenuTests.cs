using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Sistema_Presupuesto.Tests
{
    // The main menu (frmMenuPrincipal) opened as the login opens it, its tabs on rows entered here, its filters,
    // refresh and menu items; then the document queries (frmConsultaSolicitudes) and the mass printing.
    public class MenuTests : IDisposable
    {
        const int IdUsuario = 1;
        const string FormatoFecha = "yyyy/MM/dd";

        public MenuTests()
        {
            Datos.Sembrar();
        }

        // The access settings with automatic refresh and the totals shown (Refresh={1}, Aviso={1}).
        static void ConfigurarAccesoConAviso()
        {
            new clsFuncionesConexionSQL().setParametrosConexionSistema(Entorno.Servidor, Entorno.Usuario, Entorno.Clave, Entorno.Usuario, Entorno.Clave, Entorno.Usuario, Entorno.Clave, true, true);
            new clsFuncionesConexionSQL().setParametrosConexionEmpresa(Entorno.Empresa, Entorno.Empresa);
        }

        public void Dispose()
        {
            foreach (Form forma in Application.OpenForms.Cast<Form>().ToArray())
                forma.Dispose();
        }

        // As frmAccesoSistema.btnAceptar_Click opens it.
        static frmMenuPrincipal AbrirMenu(Dialogos dialogos)
        {
            var conexionSQL = new clsFuncionesConexionSQL();
            string titulo;
            using (var conexion = Entorno.Conexion())
                titulo = new clsFunciones().getSelectQueryString("Empresas", "Empresa", "", conexion);
            ConfigurarAccesoConAviso();

            var menu = new frmMenuPrincipal(IdUsuario, FormatoFecha, Entorno.Empresa, "", titulo, conexionSQL.getRefresh(), conexionSQL.getAviso());
            menu.setDatosUsuario("admin", IdUsuario);
            menu.Show();
            Application.DoEvents();
            return menu;
        }

        static void SinMensajes(Dialogos dialogos) => Assert.True(dialogos.Mensajes.Count == 0, string.Join("\n----\n", dialogos.Mensajes));

        static T Campo<T>
(object o, string nombre) =>
            (T)o.GetType().GetField(nombre, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);

        static object Llamar(object o, string metodo, params object[] args) =>
            o.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, args);

        static List<DataGridViewRow> Visibles(DataGridView dgv) => dgv.Rows.Cast<DataGridViewRow>().Where(r => r.Visible).ToList();

        [Fact]
        public void Job09_SolicitudesEnAutorizacionYMisSolicitudes()
        {
            using (var dialogos = new Dialogos())
            {
                var menu = AbrirMenu(dialogos);
                SinMensajes(dialogos);
                var dgv = Campo<DataGridView>(menu, "dgvSolicitudes");
                Console.WriteLine("DBG cols=" + dgv.Columns.Count + " cant=" + Campo<Label>(menu, "lblCantidadSolicitudes").Text + " chk=" + Campo<CheckBox>(menu, "chkMisSol").Enabled + " vis=" + menu.lblCantidadSA.Visible + " login=" + Campo<ToolStripStatusLabel>(menu, "lblLogin").Text + " ds=" + (dgv.DataSource == null));

                Assert.Equal(new[] { "3", "2", "1" }, dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Id_solicitud"].Value.ToString()));
                Assert.Equal("3", Campo<Label>(menu, "lblCantidadSolicitudes").Text);
                Campo<CheckBox>(menu, "chkMisSol").Checked = true;
                Assert.Equal(new[] { "3", "1" }, Visibles(dgv).Select(r => r.Cells["Id_solicitud"].Value.ToString()));
                Campo<CheckBox>(menu, "chkMisSol").Checked = false;
                Assert.Equal(3, Visibles(dgv).Count);
                SinMensajes(dialogos);
            }
        }
    }

    // Rows of the menu's tabs: two users of one department, three requests (two of user 1), …
    static class Datos
    {
        static bool sembrado;

        public static void Sembrar()
        {
            if (sembrado) return;
            sembrado = true;
            Entorno.Ejecutar(@"
INSERT INTO CB_Usuario (CB_Nombre, CB_IdDepartamento, CB_Correo, VerOCSinImporte, EliminarComp) VALUES ('Ana Compras', 10, 'ana@empresa.mx', 1, 1);
INSERT INTO CB_Usuario (CB_Nombre, CB_IdDepartamento, CB_Correo, VerOCSinImporte, EliminarComp) VALUES ('Beto Almacén', 10, 'beto@empresa.mx', 1, 0);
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
");
        }
    }
}
