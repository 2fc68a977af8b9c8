using System;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Sistema_Presupuesto
{
    partial class ClsBaseDatos
    {
        public Boolean ActualizarBaseDatos2(SqlConnection conABD2)
        {
            Boolean exito = false;
            Boolean completarBD = false;
            String consulta = "";
            String resultado = "";
            String pResQ = "";
            String lo_cVersion = "";

            clsFuncionesConexionSQL objclsFuncionesConexionSQL = new clsFuncionesConexionSQL();

            clsFunciones objclsFunciones = new clsFunciones();
            StringBuilder consultaCreacionTabla = new StringBuilder();

            pResQ = objclsFunciones.getSelectQueryStringA("SELECT count(*) AS TABLAS FROM(SELECT 'Tablas' Tabla, table_name, 'Si' Base FROM user_tables" +
        " WHERE table_name IN('AYAASISTENTES','AYACCP','AYACONFIGURACIONNOTIFICACION','AYAINMUEBLES','AYATIPOINMUEBLES')" +
        " UNION" +
        " SELECT 'Tipo_Inmueble' Tabla, 'AYATIPOINMUEBLES' table_name, DECODE(COUNT(*), 0, 'Desactivada', 'Activa') Base FROM AYATIPOINMUEBLES)temp WHERE base = 'Si'", conABD2);

            if (pResQ.Equals("6"))
                completarBD = true;
            else
            {
                consulta = objclsFunciones.getSelectQueryString("CONFPRESUPUESTO", "AVGVERSION", "", conABD2);
                if (!consulta.Equals(""))
                {
                    frmAcerdaDe frmAcerdaDe = new frmAcerdaDe();
                    completarBD = frmAcerdaDe.validarVersion(consulta);
                    lo_cVersion = frmAcerdaDe.getVersion();
                    frmAcerdaDe.Dispose();
                }
                else
                    completarBD = true;

                if (!completarBD)
                    exito = true;
            }

            if (completarBD)
            {
                consultaCreacionTabla.AppendLine("INSERT INTO AYAINMUEBLES");
                consultaCreacionTabla.AppendLine("SELECT ID_INMUEBLE ID_INMUEBLE, CLAVE_INMUEBLE  CLAVE_INMUEBLE, DESCRIPCION  DESCRIPCION, CIUDAD  CIUDAD ");
                consultaCreacionTabla.AppendLine(" FROM IMPINMUEBLES ");
                consultaCreacionTabla.AppendLine(" WHERE ID_INMUEBLE NOT IN(SELECT ID_INMUEBLE FROM AYAINMUEBLES)");
                exito = objclsFunciones.CrearBaseD(consultaCreacionTabla.ToString(), conABD2);

                if (exito)
                {
                    consultaCreacionTabla = new StringBuilder();
                    consultaCreacionTabla.AppendLine("INSERT INTO AYATIPOINMUEBLES");
                    consultaCreacionTabla.AppendLine("SELECT ID_INMUEBLE ID_INMUEBLE, ID_GRUPOINMUEBLE ID_GRUPOINMUEBLE, CLAVE_INMUEBLE CLAVE_TIPOINMUEBLE,DESCRIPCION DESCRIPCION ");
                    consultaCreacionTabla.AppendLine(" FROM IMPINMUEBLES ");
                    consultaCreacionTabla.AppendLine(" WHERE ID_INMUEBLE NOT IN(SELECT ID_INMUEBLE FROM AYATIPOINMUEBLES)");
                    exito = objclsFunciones.CrearBaseD(consultaCreacionTabla.ToString(), conABD2);

                    if (exito)
                    {
                        consultaCreacionTabla = new StringBuilder();
                        consultaCreacionTabla.AppendLine("INSERT INTO AYAAERRORESSOLICITUDCANCELAR");
                        consultaCreacionTabla.AppendLine("SELECT ERROR, DESCRIPCION, '0' APLICAERRORONLINE FROM AWERRORESSOLICITUDCANCELAR");
                        consultaCreacionTabla.AppendLine(" WHERE ERROR IN(SELECT ERROR FROM AWERRORESSOLICITUDCANCELAR ");
                        consultaCreacionTabla.AppendLine(" MINUS SELECT ERROR FROM AYAAERRORESSOLICITUDCANCELAR)");
                        exito = objclsFunciones.CrearBaseD(consultaCreacionTabla.ToString(), conABD2);

                        if (exito)
                        {
                            consultaCreacionTabla = new StringBuilder();
                            consultaCreacionTabla.AppendLine("INSERT INTO AYACCP");
                            consultaCreacionTabla.AppendLine("SELECT ID_CCP ID_CCP, CLAVE_CCP CLAVE_CCP, DESCRIPCION DESCRIPCION");
                            consultaCreacionTabla.AppendLine(" FROM IMPCCP");
                            consultaCreacionTabla.AppendLine(" WHERE ID_CCP NOT IN(SELECT ID_CCP FROM AYACCP)");
                            consultaCreacionTabla.AppendLine(" AND ID_CCP IN(SELECT ID_CCP FROM KPACCP)");
                            consultaCreacionTabla.AppendLine("");
                            exito = objclsFunciones.CrearBaseD(consultaCreacionTabla.ToString(), conABD2);
                        }
                    }
                }

                if (exito)
                {
                    consulta = "SELECT COUNT(*) AVGBASECONFIG FROM AYE_CONFIGURACION";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals("0"))
                    {
                        objclsFunciones.setUpdateQuery("CONFPRESUPUESTO", "AVGBASECONFIG=" + DateTime.ParseExact("27/12/2015", "dd/MM/yyyy", null).ToString(objclsFunciones.doObtenerFormatoFecha(conABD2)) + "", "", conABD2);
                    }
                    else if (resultado.Equals(""))
                        exito = false;
                }

                if (exito)
                {
                    consultaCreacionTabla = new StringBuilder();
                    consultaCreacionTabla.AppendLine("INSERT INTO AYAMOVIMIENTOSPRESUPUESTO ");
                    consultaCreacionTabla.AppendLine("SELECT * FROM AYAMOVIMIENTOSPRESUPUESTOA ");
                    consultaCreacionTabla.AppendLine("WHERE ROWID NOT IN(SELECT ROWID FROM AYAMOVIMIENTOSPRESUPUESTO) ");
                    consultaCreacionTabla.AppendLine("");
                    exito = objclsFunciones.CrearBaseD(consultaCreacionTabla.ToString(), conABD2);
                    if (exito)
                    {
                        consultaCreacionTabla = new StringBuilder();
                        consultaCreacionTabla.AppendLine("INSERT INTO AYAAPROBACIONMOVIMIENTO ");
                        consultaCreacionTabla.AppendLine("SELECT * FROM AYAAPROBACIONMOVIMIENTOSPRESUPUESTO ");
                        consultaCreacionTabla.AppendLine("WHERE ROWID NOT IN(SELECT ROWID FROM AYAAPROBACIONMOVIMIENTO) ");
                        consultaCreacionTabla.AppendLine("");
                        exito = objclsFunciones.CrearBaseD(consultaCreacionTabla.ToString(), conABD2);
                    }
                }

                if (exito)
                {
                    consulta = "SELECT COUNT(*) AVGSTRUCCOLITEMS FROM USER_TAB_COLUMNS WHERE TABLE_NAME = 'KPAREQUEST' AND COLUMN_NAME = 'OFICINA_SOLICITA'";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);

                    if (resultado.Equals("0"))
                    {
                        objclsFunciones.setUpdateQuery("CONFPRESUPUESTO", "ID_OFI_SOLICITA=''", "", conABD2);
                        objclsFunciones.setUpdateQuery("CONFPRESUPUESTO", "ID_OFI_SOLICITA=''", "", conABD2);
                    } 
                    else if (resultado.Equals(""))
                        exito = false;
                }

                if (exito)
                    exito = objclsFunciones.CrearBaseD(CREATE_Tabla_DORRIMEXVoBo(), conABD2);

                if (exito)
                {
                    consulta = "SELECT MAX(VERSION) AVGSTRUCCOLITEMS FROM KPAVESIONES";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals("0"))
                    {
                        objclsFunciones.setUpdateQuery("CONFPRESUPUESTO", "VERSION = '2'", "", conABD2);
                    }
                    else if (resultado.Equals(""))
                        exito = false;
                }

                if (exito)
                    exito = objclsFunciones.CrearBaseD(CREATE_Tabla_DORRIMEXPresupuestos(), conABD2);

                if (exito)
                {
                    consulta = "SELECT COUNT(*) AVGESTRUCPRESU FROM USER_TAB_COLUMNS WHERE TABLE_NAME ='KPAWORKS' AND COLUMN_NAME = 'ID_PRESUPUESTO'";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals("0"))
                    {
                        objclsFunciones.setUpdateQuery("KPAWORKS", "ADD ID_PRESUPUESTO NUMBER(38,0)", "", conABD2);
                        objclsFunciones.setUpdateQuery("KPAWORKS", "ADD CONSTRAINT DKPCF_KPWRK18 FOREIGN KEY (ID_PRESUPUESTO) REFERENCES AYAPRESUPUESTOS (ID_PRESUPUESTO)", "", conABD2);
                    }
                    else if (resultado.Equals(""))
                        exito = false;
                }

                if (exito)
                {
                    consulta = "";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals("0"))
                    {
                        objclsFunciones.setUpdateQuery("", "", "", conABD2);
                    }
                    else if (resultado.Equals(""))
                        exito = false;
                }

                if (exito)
                {
                    consulta = "SELECT COUNT(*) AVGESTRUCPRESU FROM USER_TAB_COLUMNS WHERE TABLE_NAME ='KPAWORKS' AND COLUMN_NAME = 'ID_BITAF'";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals("0"))
                    {
                        objclsFunciones.setUpdateQuery("KPAWORKS", "ADD ID_BITAF NUMBER(38,0)", "", conABD2);
                        objclsFunciones.setUpdateQuery("KPAWORKS", "ADD CONSTRAINT DAV_WORK18 FOREIGN KEY (ID_BITAF) REFERENCES KPABITAF (ID_BITAF)", "", conABD2);
                    }
                    else if (resultado.Equals(""))
                        exito = false;
                }

                if (exito)
                    exito = objclsFunciones.CrearBaseD(CREATE_Tabla_DORRIMEXMovimientosPresupuesto(), conABD2);

                if (exito)
                    exito = objclsFunciones.CrearBaseD(CREATE_Tabla_DORRIMEXDepartamentosUsuario(), conABD2);

                if (exito)
                {
                    consulta = "SELECT COUNT(*) AVGASEGDOCUMENTO FROM USER_TAB_COLUMNS WHERE TABLE_NAME = 'KPAWORKS' AND COLUMN_NAME = 'ACUSE_DICTAMEN'";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals("0"))
                    {
                        objclsFunciones.setUpdateQuery("KPAWORKS", "ADD ACUSE_DICTAMEN NUMBER(2,0)", "", conABD2);
                    }
                    else if (resultado.Equals(""))
                        exito = false;
                }

                if (exito)
                    exito = objclsFunciones.CrearBaseD(CREATE_Tabla_DORRIMEXDocsRechazados(), conABD2);

                if (exito)
                {
                    objclsFunciones.setUpdateQuery("CONFPRESUPUESTO", "AVGDOCSRECH = 'CREATE TABLE AYADOCSRECHAZADOS" +
                        "(ID_DOCSRECH number(38,0)," +
                        "ID_TRAMITE NUMBER(38,0) NOT NULL," +
                        "ID_WORK NUMBER(38,0) NOT NULL," +
                        "ID_DOCUMENTO NUMBER(38,0) NOT NULL," +
                        "TIPO_ITEM VARCHAR2(15) DEFAULT '+' NOT NULL, " +
                        "MOTIVO_RECHAZO VARCHAR2(800) NOT NULL," +
                        "ID_USUARIO NUMBER(38,0) NOT NULL," +
                        "PRIMARY KEY (ID_DOCSRECH)," +
                        "CONSTRAINT DKPCF_DRECH1 FOREIGN KEY (ID_TRAMITE) REFERENCES KPATRAMITES (ID_TRAMITE)," +
                        "CONSTRAINT DKPCF_DRECH2 FOREIGN KEY (ID_DOCUMENTO) REFERENCES KPADOCUMENTOS (ID_DOCUMENTO)," +
                        "CONSTRAINT DKPCF_DRECH3 FOREIGN KEY (ID_USUARIO) REFERENCES KPAEMPLEADO (ID_USUARIO)," +
                        "CONSTRAINT DKPCF_DRECH4 FOREIGN KEY (ID_WORK) REFERENCES KPAWORKS (ID_WORK))' ", "", conABD2);
                }

                if (exito)
                {
                    exito = objclsFunciones.CrearBaseD(CREATE_Tabla_DORRIMEXEtiquetasExtras(), conABD2);
                    if (exito)
                    {
                        exito = objclsFunciones.CrearBaseD(INSERT_TABLE_DORRIMEXEtiquetasExtras(), conABD2);
                    }
                }

                if (exito)
                {
                    consulta = "SELECT COUNT(*) AVGRESOLUCION FROM USER_TAB_COLUMNS WHERE TABLE_NAME = 'AYADOCSRECHAZADOS' AND COLUMN_NAME = 'RESOLUCION'";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals("0"))
                    {
                        objclsFunciones.setUpdateQuery("AYADOCSRECHAZADOS", "ADD RESOLUCION VARCHAR2(100) ", "", conABD2);
                        objclsFunciones.setUpdateQuery("AYADOCSRECHAZADOS", "ADD CONSTRAINT DAYA_DOCRECH1 FOREIGN KEY (RESOLUCION) REFERENCES CATRECHAZOS (ID_RECHAZO) ", "", conABD2);
                    }
                    else if (resultado.Equals(""))
                        exito = false;
                }

                if (exito)
                {
                    consulta = "SELECT COUNT(*) AVGUSUARIORESOLUCION FROM USER_TAB_COLUMNS WHERE TABLE_NAME = 'AYADOCSRECHAZADOS' AND COLUMN_NAME = 'ID_USUARIORESUELVE'";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals("0"))
                    {
                        objclsFunciones.setUpdateQuery("AYADOCSRECHAZADOS", "ADD ID_USUARIORESUELVE NUMBER(38,0) ", "", conABD2);
                        objclsFunciones.setUpdateQuery("AYADOCSRECHAZADOS", "ADD CONSTRAINT DAYA_DOCRECH2 FOREIGN KEY (ID_USUARIORESUELVE) REFERENCES CATRECHAZOS (ID_RECHAZO) ", "", conABD2);
                    }
                    else if (resultado.Equals(""))
                        exito = false;
                }

                if (exito)
                {
                    consulta = "SELECT COUNT(*) AVGDOCSETIQUETA FROM USER_TAB_COLUMNS WHERE TABLE_NAME='AYADOCSRECHAZADOS' AND COLUMN_NAME = 'ID_ETIQUETA'";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals("0"))
                    {
                        objclsFunciones.setUpdateQuery("CONFPRESUPUESTO", "AVGDOCSETIQUETA = 'ALTER TABLE AYADOCSRECHAZADOS " +
                        "ADD ID_ETIQUETA NUMBER(38,0);" +
                        "ALTER TABLE AYADOCSRECHAZADOS " +
                        "ADD CONSTRAINT DAYA_DOCSRECHADOS_ETQ" +
                        " FOREIGN KEY (ID_ETIQUETA) REFERENCES AYETIQUETASEXTRAS (ID_ETIQUETAEXTRA)'", "", conABD2);
                    }
                    else if (resultado.Equals(""))
                        exito = false;
                }

                if (exito)
                {
                    consulta = "SELECT COUNT(*) AVGTABLASALDOS FROM USER_TAB_COLUMNS WHERE TABLE_NAME = 'KPATRAMITES' AND COLUMN_NAME = 'PROCESANDO'";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals("0"))
                    {
                        objclsFunciones.setUpdateQuery("KPATRAMITES", "ADD PROCESANDO NUMBER(1,0) DEFAULT 0", "", conABD2);
                    }
                    else if (resultado.Equals(""))
                        exito = false;
                }

                if (exito)
                {
                    consulta = "SELECT COUNT(*) AVGTABLAFIRMAS FROM USER_TAB_COLUMNS WHERE TABLE_NAME = 'KPATRAMITES' AND COLUMN_NAME = 'DOCUMENTO'";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals("0"))
                    {
                        objclsFunciones.setUpdateQuery("KPATRAMITES", "ADD DOCUMENTO NUMBER(1,0) DEFAULT 2 NOT NULL", "", conABD2);
                    }
                    else if (resultado.Equals(""))
                        exito = false;
                }

                if (exito)
                {
                    consulta = "SELECT COUNT(*) AVGASIGNACIONPRESU, OWNER FROM USER_TAB_COLUMNS WHERE TABLE_NAME = 'AYAMOVIMIENTOSPRESUPUESTO' AND COLUMN_NAME = 'ASIGNACION_PRESUPUESTO' GROUP BY OWNER";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals(""))
                    {
                        exito = false;
                    }
                }

                if (exito)
                {
                    consulta = "SELECT COUNT(*) AVGESTRUCPRESU FROM USER_TAB_COLUMNS WHERE TABLE_NAME = 'KPAREQUEST' AND COLUMN_NAME = 'ID_PRESUPUESTO'";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals("0"))
                    {
                        objclsFunciones.setUpdateQuery("KPAREQUEST", "ADD ID_PRESUPUESTO NUMBER(38,0)", "", conABD2);
                        objclsFunciones.setUpdateQuery("KPAREQUEST", "ADD CONSTRAINT DKPCF_REQUES1 FOREIGN KEY (ID_PRESUPUESTO) REFERENCES AYAPRESUPUESTOS (ID_PRESUPUESTO)", "", conABD2);
                    }
                    else if (resultado.Equals(""))
                        exito = false;
                }

                if (exito)
                {
                    consulta = "SELECT COUNT(*) AVGTABLAVALOR1 FROM USER_TAB_COLUMNS WHERE TABLE_NAME = 'AYACVARIABLES' AND COLUMN_NAME = 'VALOR1'";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals("0"))
                    {
                        objclsFunciones.setUpdateQuery("AYACVARIABLES", "ADD VALOR1 NUMBER(38,0) DEFAULT 0 NOT NULL", "", conABD2);
                    }
                    else if (resultado.Equals(""))
                        exito = false;
                }

                if (exito)
                {
                    consulta = "SELECT COUNT(*) AVGTABLAEXISTE FROM USER_TAB_COLUMNS WHERE TABLE_NAME = 'KPAPRIVILEGIOS' AND COLUMN_NAME = 'ADMONPROGRAMADOR'";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals("0"))
                    {
                        objclsFunciones.setUpdateQuery("KPAPRIVILEGIOS", "ADD ADMONPROGRAMADOR NUMBER(1,0) DEFAULT 0 NOT NULL", "", conABD2);
                    }
                    else if (resultado.Equals(""))
                        exito = false;
                }

                objclsFuncionesConexionSQL.actualizarAcceso();

                if (exito)
                {
                    consulta = "SELECT COUNT(*) AVGDOCSETIQUETAREQUEST FROM USER_TAB_COLUMNS WHERE TABLE_NAME='AYADOCSRECHAZADOS' AND COLUMN_NAME = 'ETIQUETA_REQUEST'";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals("0"))
                    {
                        objclsFunciones.setUpdateQuery("AYADOCSRECHAZADOS", "ADD ETIQUETA_REQUEST NUMBER(38,0)", "", conABD2);
                        objclsFunciones.setUpdateQuery("AYADOCSRECHAZADOS", "ADD CONSTRAINT DAYA_DOCSRECHADOS_ER FOREIGN KEY (ETIQUETA_REQUEST) REFERENCES AYETIQUETASEXTRAS (ID_ETIQUETAEXTRA)", "", conABD2);
                    }
                    else if (resultado.Equals(""))
                        exito = false;
                }

                if (exito)
                {
                    consulta = "SELECT COUNT(*) AVGTABLADOCTOS FROM USER_TAB_COLUMNS WHERE TABLE_NAME = 'AYACCP' AND COLUMN_NAME = 'PERMITEDEDUCIR'";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals("0"))
                    {
                        objclsFunciones.setUpdateQuery("AYACCP", "ADD PERMITEDEDUCIR NUMBER(1,0) DEFAULT 1", "", conABD2);
                        objclsFunciones.setUpdateQuery("AYACCP", "ADD DEDUCEPORDOCTO NUMBER(1,0) DEFAULT 0", "", conABD2);
                    }
                    else if (resultado.Equals(""))
                        exito = false;
                }

                if (exito)
                {
                    consulta = "SELECT COUNT(*) AVGTABLAREQUERIMIENTOSANI FROM USER_TAB_COLUMNS WHERE TABLE_NAME = 'KPATRAMITES' AND COLUMN_NAME = 'TIPOREQUERIMIENTONOTIFICAR'";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals("0"))
                    {
                        objclsFunciones.setUpdateQuery("KPATRAMITES", "ADD TIPOREQUERIMIENTONOTIFICAR NUMBER(38,0) ", "", conABD2);
                    }
                    else if (resultado.Equals(""))
                        exito = false;
                }

                if (exito)
                {
                    consulta = "SELECT COUNT(*) AVGTABLACONCEPTOSPERIODO FROM USER_TAB_COLUMNS WHERE TABLE_NAME = 'KPACONCEPTOSPERIODO' AND COLUMN_NAME = 'ID_WORKPRESU'";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals("0"))
                    {
                        objclsFunciones.setUpdateQuery("KPACONCEPTOSPERIODO", "ADD ID_WORKPRESU NUMBER(38,0)", "", conABD2);
                    }
                    else if (resultado.Equals(""))
                        exito = false;
                }

                if (exito)
                {
                    consulta = "SELECT COUNT(*) AVGTABLAPROPIEDADESFORM FROM USER_TAB_COLUMNS WHERE TABLE_NAME = 'AYAPROPIEDADESFORM' AND COLUMN_NAME = 'ACTIVO'";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals("0"))
                    {
                        objclsFunciones.setUpdateQuery("CONFPRESUPUESTO", "ACTIVO = '1'", "", conABD2);
                    }
                    else if (resultado.Equals(""))
                        exito = false;
                }

                if (exito)
                {
                    consulta = "SELECT COUNT(*) AVGTABLADOCTOS FROM USER_TAB_COLUMNS WHERE TABLE_NAME = 'AYADOCSRECHAZADOS' AND COLUMN_NAME = 'DOCRESUELTO'";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals("0"))
                    {
                        objclsFunciones.setUpdateQuery("AYADOCSRECHAZADOS", "ADD DOCRESUELTO NUMBER(1,0) DEFAULT 0 NOT NULL", "", conABD2);
                        objclsFunciones.setUpdateQuery("AYADOCSRECHAZADOS", "ADD MOTIVO_RESOLVER VARCHAR2(800)  NOT NULL", "", conABD2);
                    }
                    else if (resultado.Equals(""))
                        exito = false;
                }

                if (exito)
                {
                    consulta = "";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals("0"))
                    {
                        objclsFunciones.setUpdateQuery("", "", "", conABD2);
                    }
                    else if (resultado.Equals(""))
                        exito = false;
                }

                if (exito)
                {
                    consulta = "";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals("0"))
                    {
                        objclsFunciones.setUpdateQuery("", "", "", conABD2);
                    }
                    else if (resultado.Equals(""))
                        exito = false;
                }

                if (exito)
                {
                    consulta = "";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals("0"))
                    {
                        objclsFunciones.setUpdateQuery("", "", "", conABD2);
                    }
                    else if (resultado.Equals(""))
                        exito = false;
                }

                if (exito)
                {
                    consulta = "SELECT COUNT(*) AVGTABLAPROYECTOS FROM USER_TAB_COLUMNS WHERE TABLE_NAME = 'KPAPROJECTS' AND COLUMN_NAME = 'ID_PROYECTO'";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals("0"))
                    {
                        objclsFunciones.setUpdateQuery("KPAPROJECTS", "ADD ID_PROYECTO NUMBER(38,0)", "", conABD2);
                        objclsFunciones.setUpdateQuery("KPAPROJECTS", "ADD CONSTRAINT DKPCF_AGU_PRO_500 FOREIGN KEY (ID_PROYECTO) REFERENCES KPAPROYECTOS (ID_PROYECTO)", "", conABD2);
                    }
                    else if (resultado.Equals(""))
                        exito = false;
                }

                if (exito)
                {
                    consulta = "";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals("0"))
                    {
                        objclsFunciones.setUpdateQuery("CONFPRESUPUESTO", "", "", conABD2);
                    }
                    else if (resultado.Equals(""))
                        exito = false;
                }

                if (exito)
                {
                    consulta = "";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals("0"))
                    {
                        objclsFunciones.setUpdateQuery("CONFPRESUPUESTO", "", "", conABD2);
                    }
                    else if (resultado.Equals(""))
                        exito = false;
                }

                if (exito)
                {
                    consulta = "";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals("0"))
                    {
                        objclsFunciones.setUpdateQuery("CONFPRESUPUESTO", "", "", conABD2);
                    }
                    else if (resultado.Equals(""))
                        exito = false;
                }

                if (exito)
                {
                    consulta = "";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals("0"))
                    {
                        objclsFunciones.setUpdateQuery("CONFPRESUPUESTO", "", "", conABD2);
                    }
                    else if (resultado.Equals(""))
                        exito = false;
                }

                if (exito)
                {
                    consulta = "SELECT COUNT(*) AVGTABLADOCTOS FROM USER_TAB_COLUMNS WHERE TABLE_NAME = 'KPABITAF' AND COLUMN_NAME = 'ID_PROYECTO'";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals("0"))
                    {
                        objclsFunciones.setUpdateQuery("KPABITAF", "ADD ID_PROYECTO NUMBER(38,0)", "", conABD2);
                        objclsFunciones.setUpdateQuery("KPABITAF", "ADD CONSTRAINT DAV_BITAFPRO18 FOREIGN KEY (ID_PROYECTO) REFERENCES KPAPROJECTS (ID_PROYECTO)", "", conABD2);
                    }
                    else if (resultado.Equals(""))
                        exito = false;
                }

                if (exito)
                {
                    exito = objclsFunciones.CrearBaseD(CREATE_Tabla_DORRIMEXClasificacionesSP(), conABD2);
                    if (exito)
                    {
                        exito = objclsFunciones.CrearBaseD(INSERT_TABLE_DORRIMEXClasificacionesSPC1(), conABD2);
                    }
                }

                if (exito)
                    exito = objclsFunciones.CrearBaseD(CREATE_Tabla_DORRIMEXRegClasificacionesSP(), conABD2);

                if (exito)
                {
                    consulta = "";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals("0"))
                    {
                        objclsFunciones.setUpdateQuery("", "", "", conABD2);
                    }
                    else if (resultado.Equals(""))
                        exito = false;
                }

                if (exito)
                {
                    consulta = "";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals("0"))
                    {
                        objclsFunciones.setUpdateQuery("", "", "", conABD2);
                    }
                    else if (resultado.Equals(""))
                        exito = false;
                }

                if (exito)
                    exito = objclsFunciones.CrearBaseD(CREATE_Tabla_AYApresProyectos(), conABD2);

                if (exito)
                    exito = objclsFunciones.CrearBaseD(CREATE_Tabla_AYAmovPresProy(), conABD2);

                if (exito)
                {
                    consulta = "SELECT COUNT(*) AVGBASECONFIG FROM AYA_CONFIGURACION";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals("0"))
                    {
                        objclsFunciones.setUpdateQuery("CONFPRESUPUESTO", "AVGBASECONFIG=" + DateTime.ParseExact("27/12/2015", "dd/MM/yyyy", null).ToString(objclsFunciones.doObtenerFormatoFecha(conABD2)) + "", "", conABD2);
                    }
                    else if (resultado.Equals(""))
                        exito = false;
                }

                if (exito)
                {
                    consulta = "";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals("0"))
                    {
                        objclsFunciones.setUpdateQuery("", "", "", conABD2);
                    }
                    else if (resultado.Equals(""))
                        exito = false;
                }

                if (exito)
                {
                    consulta = "SELECT COUNT(*) AVGTABLADOCTOS FROM USER_TAB_COLUMNS WHERE TABLE_NAME = 'AYACLASIFICACIONESSP' AND COLUMN_NAME = 'CENTROK'";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals("0"))
                    {
                        objclsFunciones.setUpdateQuery("AYACLASIFICACIONESSP", "ADD CENTROK VARCHAR2(100)", "", conABD2);
                        objclsFunciones.setUpdateQuery("AYACLASIFICACIONESSP", "ADD OFICIO NUMBER(1,0) DEFAULT 0", "", conABD2);
                    }
                    else if (resultado.Equals(""))
                        exito = false;
                }

                if (exito)
                {
                    consulta = "SELECT COUNT(*) AVGMOVDOCTOS FROM USER_TAB_COLUMNS WHERE TABLE_NAME = 'AYAMOVIMIENTOSPRESUPUESTO' AND COLUMN_NAME = 'ID_MOVIMIENTOA'";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals("0"))
                    {
                        objclsFunciones.setUpdateQuery("AYAMOVIMIENTOSPRESUPUESTO", "ADD ID_MOVIMIENTOA NUMBER(38,0) ", "", conABD2);
                        objclsFunciones.setUpdateQuery("AYAMOVIMIENTOSPRESUPUESTO", "ADD CONSTRAINT DAV_MOVPRESU1 FOREIGN KEY (ID_MOVIMIENTOA) REFERENCES AYAMOVIMIENTOSPRESUPUESTO (ID_MOVIMIENTO) ", "", conABD2);
                    }
                    else if (resultado.Equals(""))
                        exito = false;
                }

                if (exito)
                    exito = objclsFunciones.CrearBaseD(CREATE_Tabla_AYAregExistencias(), conABD2);

                if (exito)
                    exito = objclsFunciones.CrearBaseD(CREATE_Tabla_DORRIMEXConfiguracionNotificacion(), conABD2);

                if (exito)
                {
                    consulta = "SELECT SUM(AVGDISPONIBLE) AVGDISPONIBLE FROM(SELECT COUNT(*) AVGDISPONIBLE, NVL(SYNONYM_NAME, TABLE_NAME) NOMBRE FROM user_tab_columns " +
                    "LEFT JOIN USER_SYNONYMS ON USER_SYNONYMS.TABLE_NAME = USER_TAB_COLUMNS.TABLE_NAME AND USER_TAB_COLUMNS.TABLE_NAME IN('KPATRAMITES') AND USER_TAB_COLUMNS.COLUMN_NAME = 'MES_REQID' GROUP BY NVL(SYNONYM_NAME, USER_TAB_COLUMNS.TABLE_NAME))A";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals(""))
                    {
                        exito = false;
                    }
                }

                if (exito)
                {
                    consulta = "SELECT COUNT(*) AVGTABLAINGMONTOS FROM USER_TAB_COLUMNS WHERE TABLE_NAME = 'KPAINGMONTOS' AND COLUMN_NAME = 'EJERCIDO'";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals(""))
                    {
                        exito = false;
                    }
                }

                if (exito)
                {
                    consulta = "SELECT COUNT(*) AVGTABLAREGEXISTENCIAS FROM USER_TAB_COLUMNS WHERE TABLE_NAME = 'AYAREGEXISTENCIAS' AND COLUMN_NAME = 'FOLIOREGENTITADA'";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals("0"))
                    {
                        objclsFunciones.setUpdateQuery("AYAREGEXISTENCIAS", "ADD FOLIOREGENTITADA VARCHAR2(100)", "", conABD2);
                        objclsFunciones.setUpdateQuery("AYAREGEXISTENCIAS", "ADD ACUESDOMOTIVO1 NUMBER(38,0)", "", conABD2);
                    }
                    else if (resultado.Equals(""))
                        exito = false;
                }

                if (exito)
                {
                    consulta = "";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals("0"))
                    {
                        objclsFunciones.setUpdateQuery("", "", "", conABD2);
                    }
                    else if (resultado.Equals(""))
                        exito = false;
                }

                if (exito)
                {
                    consulta = "";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals("0"))
                    {
                        objclsFunciones.setUpdateQuery("CONFPRESUPUESTO", "", "", conABD2);
                    }
                    else if (resultado.Equals(""))
                        exito = false;
                }

                if (exito)
                {
                    consulta = "";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals("0"))
                    {
                        objclsFunciones.setUpdateQuery("CONFPRESUPUESTO", "", "", conABD2);
                    }
                    else if (resultado.Equals(""))
                        exito = false;
                }

                if (exito)
                {
                    consulta = "";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals("0"))
                    {
                        objclsFunciones.setUpdateQuery("", "", "", conABD2);
                    }
                    else if (resultado.Equals(""))
                        exito = false;
                }

                if (exito)
                {
                    consulta = "";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals("0"))
                    {
                        objclsFunciones.setUpdateQuery("", "", "", conABD2);
                    }
                    else if (resultado.Equals(""))
                        exito = false;
                }

                if (exito)
                {
                    consulta = "SELECT COUNT(*) AVGTABLAREGEXISTENCIAS FROM USER_TAB_COLUMNS WHERE TABLE_NAME = 'KPACONFIG' AND COLUMN_NAME = 'ENABLEMAIL'";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals("0"))
                    {
                        objclsFunciones.setUpdateQuery("KPACONFIG", "ADD ENABLEMAIL NUMBER(1,0) DEFAULT 0 NOT NULL", "", conABD2);
                        objclsFunciones.setUpdateQuery("KPACONFIG", "ADD MAIL_SMTP VARCHAR2(100)", "", conABD2);
                    }
                    else if (resultado.Equals(""))
                        exito = false;
                }

                if (exito)
                {
                    consulta = "";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals("0"))
                    {
                        objclsFunciones.setUpdateQuery("CONFPRESUPUESTO", "", "", conABD2);
                    }
                    else if (resultado.Equals(""))
                        exito = false;
                }

                //Crear la versión de base de datos correcta en la tabla de configuración
                if(exito && !lo_cVersion.Equals(""))
                    objclsFunciones.setUpdateQuery("CONFPRESUPUESTO", "AVGVERSION= '" + lo_cVersion + "'", "", conABD2);

                if (exito)
                    exito = objclsFunciones.CrearBaseD(CREATE_Tabla_AYAPresupuestoEjercido(), conABD2);

                if (exito)
                    exito = objclsFunciones.CrearBaseD(CREATE_Tabla_AYAMovimientosPresupuestoEjercido(), conABD2);

                if (exito)
                {
                    consulta = "SELECT COUNT(*) AVGTABLAMOVDOCTOS FROM USER_TAB_COLUMNS WHERE TABLE_NAME = 'KPAINGMONTOS' AND COLUMN_NAME = 'ID_PRESUPUESTOEJERCIDO'";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                }

                if (exito)
                {
                    consulta = "SELECT COUNT(*) AVGAEXISTE FROM USER_TABLES WHERE TABLE_NAME = 'AYAINTERFAZOAXACA'";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                }

                if (exito)
                {
                    consulta = "";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                }

                if (exito)
                {
                    consulta = "";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                }

                if (exito)
                {
                    consulta = "";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                }

                if (exito)
                {
                    consulta = "";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                }

                if (exito)
                {
                    consulta = "";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                }
            }
            return exito;
        }//public Boolean ActualizarBaseDatos2()
    }//class ClsBaseDatos
}
