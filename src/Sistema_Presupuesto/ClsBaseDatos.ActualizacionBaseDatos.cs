/*
 * Brings a budget database up to the tables, columns and seed rows this program expects, working
 * through one SqlConnection passed in by the caller. ActualizarBaseDatos2 first decides whether
 * any work is needed. It does this from a count over INFORMATION_SCHEMA and, when that count is
 * not "6", from the AVGVERSION value checked through frmAcerdaDe. When work is needed it runs a
 * long fixed sequence of steps: guarded data copies, CREATE_ helper batches sent through
 * CrearBaseD, and column checks that run ALTER TABLE when a count comes back "0". One Boolean,
 * exito, gates each of these steps, so the first failure skips all later guarded steps and becomes
 * the return value.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Sistema_Presupuesto
{
    partial class ClsBaseDatos
    {
        /// <summary>
        /// Returns true when the database is judged current, or when every guarded step below
        /// succeeds. Returns false as soon as one guarded step fails. conABD2 is handed unchanged
        /// to every helper call, and nothing in this method opens or closes it.
        /// </summary>
        public Boolean ActualizarBaseDatos2(SqlConnection conABD2)
        {
            // Result flag and gate for the update path. Every reassignment after the first insert
            // sits inside if (exito), so once it turns false it stays false for the rest of the
            // method.
            Boolean exito = false;
            // Decides whether the update sequence runs at all. It is set either by the table count
            // at the top or by the version check.
            Boolean completarBD = false;
            String consulta = "";
            String resultado = "";
            String pResQ = "";
            // Version text taken from frmAcerdaDe during the version check. It stays empty when
            // the count query short-circuits or when AVGVERSION is empty. In that case the
            // AVGVERSION write-back near the end is skipped.
            String lo_cVersion = "";

            // Created up front, but here it is used only for the actualizarAcceso call partway
            // through the update path.
            clsFuncionesConexionSQL objclsFuncionesConexionSQL = new clsFuncionesConexionSQL();

            clsFunciones objclsFunciones = new clsFunciones();
            // Holds one SQL batch at a time. Each step replaces it with a new StringBuilder before
            // appending, so a later CrearBaseD call never resends the text of an earlier insert.
            StringBuilder consultaCreacionTabla = new StringBuilder();

            // Counts rows whose Base column is 'Si' from a union of two parts. The first part
            // yields one row per listed table found in INFORMATION_SCHEMA.TABLES. The second
            // yields one row describing whether AYATIPOINMUEBLES holds data. getSelectQueryStringA
            // hands back the single value as text, which is why the test below compares against
            // the string "6".
            pResQ = objclsFunciones.getSelectQueryStringA("SELECT count(*) AS TABLAS FROM(SELECT 'Tablas' Tabla, table_name, 'Si' Base FROM INFORMATION_SCHEMA.TABLES" +
        " WHERE table_name IN('AYAASISTENTES','AYACCP','AYACONFIGURACIONNOTIFICACION','AYAINMUEBLES','AYATIPOINMUEBLES')" +
        " UNION" +
        " SELECT 'Tipo_Inmueble' Tabla, 'AYATIPOINMUEBLES' table_name, CASE COUNT(*) WHEN 0 THEN 'Desactivada' ELSE 'Activa' END Base FROM AYATIPOINMUEBLES)temp WHERE base = 'Si'", conABD2);

            // Exactly "6" takes the update path directly without consulting the stored version.
            // Any other text, including an empty string, falls through to the version check.
            if (pResQ.Equals("6"))
                completarBD = true;
            else
            {
                // Passes CONFPRESUPUESTO and AVGVERSION with an empty third argument. An empty
                // result is treated as having no recorded version, which forces the update path.
                consulta = objclsFunciones.getSelectQueryString("CONFPRESUPUESTO", "AVGVERSION", "", conABD2);
                if (!consulta.Equals(""))
                {
                    // The form is used only for its version logic. validarVersion decides from the
                    // stored text whether completion is needed, and getVersion supplies the string
                    // written back to AVGVERSION at the end. The form is disposed right after, and
                    // no Show call is made on it.
                    frmAcerdaDe frmAcerdaDe = new frmAcerdaDe();
                    completarBD = frmAcerdaDe.validarVersion(consulta);
                    lo_cVersion = frmAcerdaDe.getVersion();
                    frmAcerdaDe.Dispose();
                }
                else
                    completarBD = true;

                // No update needed: the database counts as current, and the method returns true
                // without running any step below.
                if (!completarBD)
                    exito = true;
            }

            // Everything from here runs only on the update path. Some later steps depend on
            // columns added by earlier ones. For example, the foreign key added to KPABITAF points
            // at KPAPROJECTS.ID_PROYECTO, which is added a few blocks before it. Reordering blocks
            // can therefore make a later ALTER fail.
            if (completarBD)
            {
                // Copies rows from IMPINMUEBLES into AYAINMUEBLES, skipping ids already present,
                // so a second run adds nothing. Example: with ids 1, 2 and 3 in IMPINMUEBLES and
                // only 1 in AYAINMUEBLES, ids 2 and 3 are inserted. INSERT without a column list
                // maps by position, so the SELECT order must match the target's column order; the
                // aliases do not steer the mapping.
                consultaCreacionTabla.AppendLine("INSERT INTO AYAINMUEBLES");
                consultaCreacionTabla.AppendLine("SELECT ID_INMUEBLE ID_INMUEBLE, CLAVE_INMUEBLE  CLAVE_INMUEBLE, DESCRIPCION  DESCRIPCION, CIUDAD  CIUDAD ");
                consultaCreacionTabla.AppendLine(" FROM IMPINMUEBLES ");
                consultaCreacionTabla.AppendLine(" WHERE ID_INMUEBLE NOT IN(SELECT ID_INMUEBLE FROM AYAINMUEBLES)");
                // CrearBaseD receives the batch text and the connection, and its Boolean becomes
                // exito. It is used here for an insert and further down for the CREATE_ helper
                // batches. A false here skips every later guarded step.
                exito = objclsFunciones.CrearBaseD(consultaCreacionTabla.ToString(), conABD2);

                if (exito)
                {
                    consultaCreacionTabla = new StringBuilder();
                    // Fills AYATIPOINMUEBLES from the same IMPINMUEBLES source, with
                    // CLAVE_INMUEBLE supplying CLAVE_TIPOINMUEBLE. The same NOT IN guard skips ids
                    // already copied.
                    consultaCreacionTabla.AppendLine("INSERT INTO AYATIPOINMUEBLES");
                    consultaCreacionTabla.AppendLine("SELECT ID_INMUEBLE ID_INMUEBLE, ID_GRUPOINMUEBLE ID_GRUPOINMUEBLE, CLAVE_INMUEBLE CLAVE_TIPOINMUEBLE,DESCRIPCION DESCRIPCION ");
                    consultaCreacionTabla.AppendLine(" FROM IMPINMUEBLES ");
                    consultaCreacionTabla.AppendLine(" WHERE ID_INMUEBLE NOT IN(SELECT ID_INMUEBLE FROM AYATIPOINMUEBLES)");
                    exito = objclsFunciones.CrearBaseD(consultaCreacionTabla.ToString(), conABD2);

                    if (exito)
                    {
                        consultaCreacionTabla = new StringBuilder();
                        // Copies ERROR and DESCRIPCION from AWERRORESSOLICITUDCANCELAR, with
                        // APLICAERRORONLINE fixed to '0' on each new row. The EXCEPT subquery
                        // keeps only codes not yet in the target. Example: source codes 10, 20 and
                        // 30 against a target holding 20 insert rows for 10 and 30.
                        consultaCreacionTabla.AppendLine("INSERT INTO AYAAERRORESSOLICITUDCANCELAR");
                        consultaCreacionTabla.AppendLine("SELECT ERROR, DESCRIPCION, '0' APLICAERRORONLINE FROM AWERRORESSOLICITUDCANCELAR");
                        consultaCreacionTabla.AppendLine(" WHERE ERROR IN(SELECT ERROR FROM AWERRORESSOLICITUDCANCELAR ");
                        consultaCreacionTabla.AppendLine(" EXCEPT SELECT ERROR FROM AYAAERRORESSOLICITUDCANCELAR)");
                        exito = objclsFunciones.CrearBaseD(consultaCreacionTabla.ToString(), conABD2);

                        if (exito)
                        {
                            consultaCreacionTabla = new StringBuilder();
                            // Copies from IMPCCP only the ids that are missing from AYACCP and
                            // also present in KPACCP. An id found in IMPCCP but absent from KPACCP
                            // is never copied, however often this runs.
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
                    // When AYE_CONFIGURACION has no rows, AVGBASECONFIG in CONFPRESUPUESTO is set
                    // to a fixed date. A non-zero count leaves the field alone. An empty result is
                    // taken as a failed query and stops the chain.
                    consulta = "SELECT COUNT(*) AVGBASECONFIG FROM AYE_CONFIGURACION";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals("0"))
                    {
                        // The date literal is parsed with the dd/MM/yyyy pattern and then
                        // reformatted with the pattern doObtenerFormatoFecha returns for this
                        // connection. The result is spliced between single quotes in the SET text,
                        // so that pattern must yield text the database accepts as a date.
                        objclsFunciones.setUpdateQuery("CONFPRESUPUESTO", "AVGBASECONFIG='" + DateTime.ParseExact("27/12/2015", "dd/MM/yyyy", null).ToString(objclsFunciones.doObtenerFormatoFecha(conABD2)) + "'", "", conABD2);
                    }
                    else if (resultado.Equals(""))
                        exito = false;
                }

                if (exito)
                {
                    // Copies rows from AYAMOVIMIENTOSPRESUPUESTOA into AYAMOVIMIENTOSPRESUPUESTO.
                    // SELECT * with EXCEPT needs both tables to have the same number of columns,
                    // in the same order, with compatible types. EXCEPT also returns distinct rows,
                    // so each row missing from the target is inserted once.
                    consultaCreacionTabla = new StringBuilder();
                    consultaCreacionTabla.AppendLine("INSERT INTO AYAMOVIMIENTOSPRESUPUESTO ");
                    consultaCreacionTabla.AppendLine("SELECT * FROM AYAMOVIMIENTOSPRESUPUESTOA ");
                    consultaCreacionTabla.AppendLine("EXCEPT SELECT * FROM AYAMOVIMIENTOSPRESUPUESTO ");
                    consultaCreacionTabla.AppendLine("");
                    exito = objclsFunciones.CrearBaseD(consultaCreacionTabla.ToString(), conABD2);
                    if (exito)
                    {
                        consultaCreacionTabla = new StringBuilder();
                        // Same EXCEPT copy pattern, from AYAAPROBACIONMOVIMIENTOSPRESUPUESTO into
                        // AYAAPROBACIONMOVIMIENTO. It runs only if the movement copy above
                        // succeeded.
                        consultaCreacionTabla.AppendLine("INSERT INTO AYAAPROBACIONMOVIMIENTO ");
                        consultaCreacionTabla.AppendLine("SELECT * FROM AYAAPROBACIONMOVIMIENTOSPRESUPUESTO ");
                        consultaCreacionTabla.AppendLine("EXCEPT SELECT * FROM AYAAPROBACIONMOVIMIENTO ");
                        consultaCreacionTabla.AppendLine("");
                        exito = objclsFunciones.CrearBaseD(consultaCreacionTabla.ToString(), conABD2);
                    }
                }

                if (exito)
                {
                    // Start of the column-check pattern used from here on: a COUNT(*) over
                    // INFORMATION_SCHEMA.COLUMNS for one table and column. "0" means the column is
                    // absent and triggers the change, and any other number leaves things as they
                    // are. An empty string sets exito to false. exito depends only on this count;
                    // setUpdateQuery's outcome is not read.
                    consulta = "SELECT COUNT(*) AVGSTRUCCOLITEMS FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'KPAREQUEST' AND COLUMN_NAME = 'OFICINA_SOLICITA'";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);

                    // When KPAREQUEST has no OFICINA_SOLICITA column, ID_OFI_SOLICITA in
                    // CONFPRESUPUESTO is set to an empty string. This uses the four-argument
                    // setUpdateQuery form: table, SET text, a third string left empty here, and
                    // the connection.
                    if (resultado.Equals("0"))
                    {
                        objclsFunciones.setUpdateQuery("CONFPRESUPUESTO", "ID_OFI_SOLICITA=''", "", conABD2);
                        objclsFunciones.setUpdateQuery("CONFPRESUPUESTO", "ID_OFI_SOLICITA=''", "", conABD2);
                    } 
                    else if (resultado.Equals(""))
                        exito = false;
                }

                // CREATE_Tabla_DORRIMEXVoBo supplies the batch text for this step. Like every
                // CrearBaseD call, its result decides whether the chain continues.
                if (exito)
                    exito = objclsFunciones.CrearBaseD(CREATE_Tabla_DORRIMEXVoBo(), conABD2);

                if (exito)
                {
                    // Unlike the column checks, this reads MAX(VERSION) from KPAVESIONES. Only a
                    // result of "0" sets VERSION to '2' in CONFPRESUPUESTO; any other value leaves
                    // it unchanged.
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
                    consulta = "SELECT COUNT(*) AVGESTRUCPRESU FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME ='KPAWORKS' AND COLUMN_NAME = 'ID_PRESUPUESTO'";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    // KPAWORKS gets ID_PRESUPUESTO and then a foreign key to AYAPRESUPUESTOS. The
                    // two statements must stay in this order because the constraint names the
                    // column the first ALTER adds. Both run only on a count of "0", so a rerun
                    // after success does not add them again.
                    if (resultado.Equals("0"))
                    {
                        objclsFunciones.setUpdateQuery("ALTER TABLE KPAWORKS ADD ID_PRESUPUESTO NUMERIC(38,0)", conABD2);
                        objclsFunciones.setUpdateQuery("ALTER TABLE KPAWORKS ADD CONSTRAINT DKPCF_KPWRK18 FOREIGN KEY (ID_PRESUPUESTO) REFERENCES AYAPRESUPUESTOS (ID_PRESUPUESTO)", conABD2);
                    }
                    else if (resultado.Equals(""))
                        exito = false;
                }

                if (exito)
                {
                    consulta = "SELECT 1";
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
                    consulta = "SELECT COUNT(*) AVGESTRUCPRESU FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME ='KPAWORKS' AND COLUMN_NAME = 'ID_BITAF'";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals("0"))
                    {
                        // Same add-column-then-constraint pair, this time for ID_BITAF on
                        // KPAWORKS, referencing KPABITAF.
                        objclsFunciones.setUpdateQuery("ALTER TABLE KPAWORKS ADD ID_BITAF NUMERIC(38,0)", conABD2);
                        objclsFunciones.setUpdateQuery("ALTER TABLE KPAWORKS ADD CONSTRAINT DAV_WORK18 FOREIGN KEY (ID_BITAF) REFERENCES KPABITAF (ID_BITAF)", conABD2);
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
                    consulta = "SELECT COUNT(*) AVGASEGDOCUMENTO FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'KPAWORKS' AND COLUMN_NAME = 'ACUSE_DICTAMEN'";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals("0"))
                    {
                        // ACUSE_DICTAMEN is added as NUMERIC(2,0) with no default, so existing
                        // KPAWORKS rows get NULL in it.
                        objclsFunciones.setUpdateQuery("ALTER TABLE KPAWORKS ADD ACUSE_DICTAMEN NUMERIC(2,0)", conABD2);
                    }
                    else if (resultado.Equals(""))
                        exito = false;
                }

                if (exito)
                    exito = objclsFunciones.CrearBaseD(CREATE_Tabla_DORRIMEXDocsRechazados(), conABD2);

                if (exito)
                {
                    // This runs no DDL. It stores the text of a CREATE TABLE for AYADOCSRECHAZADOS
                    // as the value of AVGDOCSRECH in CONFPRESUPUESTO. Because that text sits
                    // inside a single-quoted SQL literal, quotes within it are doubled, as in the
                    // DEFAULT clause. One unpaired quote would end the literal early and break the
                    // UPDATE.
                    objclsFunciones.setUpdateQuery("CONFPRESUPUESTO", "AVGDOCSRECH = 'CREATE TABLE AYADOCSRECHAZADOS" +
                        "(ID_DOCSRECH NUMERIC(38,0)," +
                        "ID_TRAMITE NUMERIC(38,0) NOT NULL," +
                        "ID_WORK NUMERIC(38,0) NOT NULL," +
                        "ID_DOCUMENTO NUMERIC(38,0) NOT NULL," +
                        "TIPO_ITEM VARCHAR(15) DEFAULT ''+'' NOT NULL, " +
                        "MOTIVO_RECHAZO VARCHAR(800) NOT NULL," +
                        "ID_USUARIO NUMERIC(38,0) NOT NULL," +
                        "PRIMARY KEY (ID_DOCSRECH)," +
                        "CONSTRAINT DKPCF_DRECH1 FOREIGN KEY (ID_TRAMITE) REFERENCES KPATRAMITES (ID_TRAMITE)," +
                        "CONSTRAINT DKPCF_DRECH2 FOREIGN KEY (ID_DOCUMENTO) REFERENCES KPADOCUMENTOS (ID_DOCUMENTO)," +
                        "CONSTRAINT DKPCF_DRECH3 FOREIGN KEY (ID_USUARIO) REFERENCES KPAEMPLEADO (ID_USUARIO)," +
                        "CONSTRAINT DKPCF_DRECH4 FOREIGN KEY (ID_WORK) REFERENCES KPAWORKS (ID_WORK))' ", "", conABD2);
                }

                if (exito)
                {
                    // The insert runs only after its table-creating batch returns true, and both
                    // results feed exito.
                    exito = objclsFunciones.CrearBaseD(CREATE_Tabla_DORRIMEXEtiquetasExtras(), conABD2);
                    if (exito)
                    {
                        exito = objclsFunciones.CrearBaseD(INSERT_TABLE_DORRIMEXEtiquetasExtras(), conABD2);
                    }
                }

                if (exito)
                {
                    consulta = "SELECT COUNT(*) AVGRESOLUCION FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'AYADOCSRECHAZADOS' AND COLUMN_NAME = 'RESOLUCION'";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals("0"))
                    {
                        // Adds RESOLUCION to AYADOCSRECHAZADOS with a foreign key to CATRECHAZOS.
                        // If AYADOCSRECHAZADOS does not exist, the count is still "0", so these
                        // ALTERs are attempted against a missing table.
                        objclsFunciones.setUpdateQuery("ALTER TABLE AYADOCSRECHAZADOS ADD RESOLUCION VARCHAR(100)", conABD2);
                        objclsFunciones.setUpdateQuery("ALTER TABLE AYADOCSRECHAZADOS ADD CONSTRAINT DAYA_DOCRECH1 FOREIGN KEY (RESOLUCION) REFERENCES CATRECHAZOS (ID_RECHAZO)", conABD2);
                    }
                    else if (resultado.Equals(""))
                        exito = false;
                }

                if (exito)
                {
                    consulta = "SELECT COUNT(*) AVGUSUARIORESOLUCION FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'AYADOCSRECHAZADOS' AND COLUMN_NAME = 'ID_USUARIORESUELVE'";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals("0"))
                    {
                        // ID_USUARIORESUELVE is added and tied to KPAEMPLEADO.ID_USUARIO, the same
                        // parent the stored AVGDOCSRECH definition uses for ID_USUARIO.
                        objclsFunciones.setUpdateQuery("ALTER TABLE AYADOCSRECHAZADOS ADD ID_USUARIORESUELVE NUMERIC(38,0)", conABD2);
                        objclsFunciones.setUpdateQuery("ALTER TABLE AYADOCSRECHAZADOS ADD CONSTRAINT DAYA_DOCRECH2 FOREIGN KEY (ID_USUARIORESUELVE) REFERENCES KPAEMPLEADO (ID_USUARIO)", conABD2);
                    }
                    else if (resultado.Equals(""))
                        exito = false;
                }

                if (exito)
                {
                    consulta = "SELECT COUNT(*) AVGDOCSETIQUETA FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME='AYADOCSRECHAZADOS' AND COLUMN_NAME = 'ID_ETIQUETA'";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals("0"))
                    {
                        // Like AVGDOCSRECH, this stores statement text rather than running it. Two
                        // ALTER statements, joined by a semicolon, become the value of
                        // AVGDOCSETIQUETA when ID_ETIQUETA is absent.
                        objclsFunciones.setUpdateQuery("CONFPRESUPUESTO", "AVGDOCSETIQUETA = 'ALTER TABLE AYADOCSRECHAZADOS " +
                        "ADD ID_ETIQUETA NUMERIC(38,0);" +
                        "ALTER TABLE AYADOCSRECHAZADOS " +
                        "ADD CONSTRAINT DAYA_DOCSRECHADOS_ETQ" +
                        " FOREIGN KEY (ID_ETIQUETA) REFERENCES AYETIQUETASEXTRAS (ID_ETIQUETAEXTRA)'", "", conABD2);
                    }
                    else if (resultado.Equals(""))
                        exito = false;
                }

                if (exito)
                {
                    consulta = "SELECT COUNT(*) AVGTABLASALDOS FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'KPATRAMITES' AND COLUMN_NAME = 'PROCESANDO'";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals("0"))
                    {
                        // PROCESANDO is nullable with DEFAULT 0. In SQL Server, adding such a
                        // column leaves existing rows NULL and applies 0 only to later inserts
                        // that omit it.
                        objclsFunciones.setUpdateQuery("ALTER TABLE KPATRAMITES ADD PROCESANDO NUMERIC(1,0) DEFAULT 0", conABD2);
                    }
                    else if (resultado.Equals(""))
                        exito = false;
                }

                if (exito)
                {
                    consulta = "SELECT COUNT(*) AVGTABLAFIRMAS FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'KPATRAMITES' AND COLUMN_NAME = 'DOCUMENTO'";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals("0"))
                    {
                        // DOCUMENTO is NOT NULL with DEFAULT 2, so SQL Server fills every existing
                        // KPATRAMITES row with 2 when the column is added. Without the default,
                        // the ALTER would fail on a table that already has rows.
                        objclsFunciones.setUpdateQuery("ALTER TABLE KPATRAMITES ADD DOCUMENTO NUMERIC(1,0) DEFAULT 2 NOT NULL", conABD2);
                    }
                    else if (resultado.Equals(""))
                        exito = false;
                }

                if (exito)
                {
                    // This query adds GROUP BY TABLE_SCHEMA and also selects the schema. Nothing
                    // is altered here, and only an empty result string changes exito.
                    consulta = "SELECT COUNT(*) AVGASIGNACIONPRESU, TABLE_SCHEMA FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'AYAMOVIMIENTOSPRESUPUESTO' AND COLUMN_NAME = 'ASIGNACION_PRESUPUESTO' GROUP BY TABLE_SCHEMA";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals(""))
                    {
                        exito = false;
                    }
                }

                if (exito)
                {
                    consulta = "SELECT COUNT(*) AVGESTRUCPRESU FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'KPAREQUEST' AND COLUMN_NAME = 'ID_PRESUPUESTO'";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals("0"))
                    {
                        // Gives KPAREQUEST its own ID_PRESUPUESTO with a foreign key to
                        // AYAPRESUPUESTOS, using the same column-then-constraint order as the
                        // KPAWORKS change.
                        objclsFunciones.setUpdateQuery("ALTER TABLE KPAREQUEST ADD ID_PRESUPUESTO NUMERIC(38,0)", conABD2);
                        objclsFunciones.setUpdateQuery("ALTER TABLE KPAREQUEST ADD CONSTRAINT DKPCF_REQUES1 FOREIGN KEY (ID_PRESUPUESTO) REFERENCES AYAPRESUPUESTOS (ID_PRESUPUESTO)", conABD2);
                    }
                    else if (resultado.Equals(""))
                        exito = false;
                }

                if (exito)
                {
                    consulta = "SELECT COUNT(*) AVGTABLAVALOR1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'AYACVARIABLES' AND COLUMN_NAME = 'VALOR1'";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals("0"))
                    {
                        // VALOR1 is NOT NULL DEFAULT 0, so existing AYACVARIABLES rows receive 0.
                        objclsFunciones.setUpdateQuery("ALTER TABLE AYACVARIABLES ADD VALOR1 NUMERIC(38,0) DEFAULT 0 NOT NULL", conABD2);
                    }
                    else if (resultado.Equals(""))
                        exito = false;
                }

                if (exito)
                {
                    consulta = "SELECT COUNT(*) AVGTABLAEXISTE FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'KPAPRIVILEGIOS' AND COLUMN_NAME = 'ADMONPROGRAMADOR'";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals("0"))
                    {
                        // ADMONPROGRAMADOR follows the same NOT NULL DEFAULT 0 rule, filling
                        // existing KPAPRIVILEGIOS rows with 0.
                        objclsFunciones.setUpdateQuery("ALTER TABLE KPAPRIVILEGIOS ADD ADMONPROGRAMADOR NUMERIC(1,0) DEFAULT 0 NOT NULL", conABD2);
                    }
                    else if (resultado.Equals(""))
                        exito = false;
                }

                // Sits outside any if (exito) guard, so it runs on every update-path call, even
                // after an earlier step has failed. It takes no arguments and uses the instance
                // created at the start.
                objclsFuncionesConexionSQL.actualizarAcceso();

                if (exito)
                {
                    consulta = "SELECT COUNT(*) AVGDOCSETIQUETAREQUEST FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME='AYADOCSRECHAZADOS' AND COLUMN_NAME = 'ETIQUETA_REQUEST'";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals("0"))
                    {
                        // Adds ETIQUETA_REQUEST with a foreign key to
                        // AYETIQUETASEXTRAS.ID_ETIQUETAEXTRA. The constraint can only be created
                        // if that table and column already exist.
                        objclsFunciones.setUpdateQuery("ALTER TABLE AYADOCSRECHAZADOS ADD ETIQUETA_REQUEST NUMERIC(38,0)", conABD2);
                        objclsFunciones.setUpdateQuery("ALTER TABLE AYADOCSRECHAZADOS ADD CONSTRAINT DAYA_DOCSRECHADOS_ER FOREIGN KEY (ETIQUETA_REQUEST) REFERENCES AYETIQUETASEXTRAS (ID_ETIQUETAEXTRA)", conABD2);
                    }
                    else if (resultado.Equals(""))
                        exito = false;
                }

                if (exito)
                {
                    consulta = "SELECT COUNT(*) AVGTABLADOCTOS FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'AYACCP' AND COLUMN_NAME = 'PERMITEDEDUCIR'";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals("0"))
                    {
                        // Only PERMITEDEDUCIR is checked, and DEDUCEPORDOCTO is added under the
                        // same condition, so the two always come in together. The defaults of 1
                        // and 0 apply to new rows; as nullable columns, both stay NULL on existing
                        // rows.
                        objclsFunciones.setUpdateQuery("ALTER TABLE AYACCP ADD PERMITEDEDUCIR NUMERIC(1,0) DEFAULT 1", conABD2);
                        objclsFunciones.setUpdateQuery("ALTER TABLE AYACCP ADD DEDUCEPORDOCTO NUMERIC(1,0) DEFAULT 0", conABD2);
                    }
                    else if (resultado.Equals(""))
                        exito = false;
                }

                if (exito)
                {
                    consulta = "SELECT COUNT(*) AVGTABLAREQUERIMIENTOSANI FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'KPATRAMITES' AND COLUMN_NAME = 'TIPOREQUERIMIENTONOTIFICAR'";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals("0"))
                    {
                        // TIPOREQUERIMIENTONOTIFICAR is nullable with no default, so existing
                        // KPATRAMITES rows get NULL.
                        objclsFunciones.setUpdateQuery("ALTER TABLE KPATRAMITES ADD TIPOREQUERIMIENTONOTIFICAR NUMERIC(38,0)", conABD2);
                    }
                    else if (resultado.Equals(""))
                        exito = false;
                }

                if (exito)
                {
                    consulta = "SELECT COUNT(*) AVGTABLACONCEPTOSPERIODO FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'KPACONCEPTOSPERIODO' AND COLUMN_NAME = 'ID_WORKPRESU'";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals("0"))
                    {
                        // ID_WORKPRESU is added to KPACONCEPTOSPERIODO with no foreign key
                        // attached.
                        objclsFunciones.setUpdateQuery("ALTER TABLE KPACONCEPTOSPERIODO ADD ID_WORKPRESU NUMERIC(38,0)", conABD2);
                    }
                    else if (resultado.Equals(""))
                        exito = false;
                }

                if (exito)
                {
                    consulta = "SELECT COUNT(*) AVGTABLAPROPIEDADESFORM FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'AYAPROPIEDADESFORM' AND COLUMN_NAME = 'ACTIVO'";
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
                    consulta = "SELECT COUNT(*) AVGTABLADOCTOS FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'AYADOCSRECHAZADOS' AND COLUMN_NAME = 'DOCRESUELTO'";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals("0"))
                    {
                        // DOCRESUELTO and MOTIVO_RESOLVER are added together, both NOT NULL with
                        // defaults (0 and an empty string), so existing AYADOCSRECHAZADOS rows are
                        // filled rather than rejected. Only DOCRESUELTO is checked beforehand.
                        objclsFunciones.setUpdateQuery("ALTER TABLE AYADOCSRECHAZADOS ADD DOCRESUELTO NUMERIC(1,0) DEFAULT 0 NOT NULL", conABD2);
                        objclsFunciones.setUpdateQuery("ALTER TABLE AYADOCSRECHAZADOS ADD MOTIVO_RESOLVER VARCHAR(800) DEFAULT '' NOT NULL", conABD2);
                    }
                    else if (resultado.Equals(""))
                        exito = false;
                }

                if (exito)
                {
                    consulta = "SELECT 1";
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
                    consulta = "SELECT 1";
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
                    consulta = "SELECT 1";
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
                    consulta = "SELECT COUNT(*) AVGTABLAPROYECTOS FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'KPAPROJECTS' AND COLUMN_NAME = 'ID_PROYECTO'";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals("0"))
                    {
                        // Adds ID_PROYECTO to KPAPROJECTS with a foreign key to KPAPROYECTOS. The
                        // KPABITAF step further down points its own foreign key at this new
                        // column, so this block has to come first.
                        objclsFunciones.setUpdateQuery("ALTER TABLE KPAPROJECTS ADD ID_PROYECTO NUMERIC(38,0)", conABD2);
                        objclsFunciones.setUpdateQuery("ALTER TABLE KPAPROJECTS ADD CONSTRAINT DKPCF_AGU_PRO_500 FOREIGN KEY (ID_PROYECTO) REFERENCES KPAPROYECTOS (ID_PROYECTO)", conABD2);
                    }
                    else if (resultado.Equals(""))
                        exito = false;
                }

                if (exito)
                {
                    consulta = "SELECT 1";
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
                    consulta = "SELECT 1";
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
                    consulta = "SELECT 1";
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
                    consulta = "SELECT 1";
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
                    consulta = "SELECT COUNT(*) AVGTABLADOCTOS FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'KPABITAF' AND COLUMN_NAME = 'ID_PROYECTO'";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals("0"))
                    {
                        objclsFunciones.setUpdateQuery("ALTER TABLE KPABITAF ADD ID_PROYECTO NUMERIC(38,0)", conABD2);
                        // The constraint references KPAPROJECTS.ID_PROYECTO, added a few blocks
                        // earlier. If that earlier ALTER did not take effect, this constraint
                        // cannot be created.
                        objclsFunciones.setUpdateQuery("ALTER TABLE KPABITAF ADD CONSTRAINT DAV_BITAFPRO18 FOREIGN KEY (ID_PROYECTO) REFERENCES KPAPROJECTS (ID_PROYECTO)", conABD2);
                    }
                    else if (resultado.Equals(""))
                        exito = false;
                }

                if (exito)
                {
                    // The batch of starting rows is sent only when the table-creating batch
                    // returned true.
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
                    consulta = "SELECT 1";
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
                    consulta = "SELECT 1";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals("0"))
                    {
                        objclsFunciones.setUpdateQuery("", "", "", conABD2);
                    }
                    else if (resultado.Equals(""))
                        exito = false;
                }

                // CREATE_Tabla_AYApresProyectos and CREATE_Tabla_AYAmovPresProy run back to back,
                // each gated on the result before it.
                if (exito)
                    exito = objclsFunciones.CrearBaseD(CREATE_Tabla_AYApresProyectos(), conABD2);

                if (exito)
                    exito = objclsFunciones.CrearBaseD(CREATE_Tabla_AYAmovPresProy(), conABD2);

                if (exito)
                {
                    // Same date step as before, this time counting rows in AYA_CONFIGURACION. When
                    // that table is empty, AVGBASECONFIG receives the same fixed date in the
                    // connection's date format.
                    consulta = "SELECT COUNT(*) AVGBASECONFIG FROM AYA_CONFIGURACION";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals("0"))
                    {
                        objclsFunciones.setUpdateQuery("CONFPRESUPUESTO", "AVGBASECONFIG='" + DateTime.ParseExact("27/12/2015", "dd/MM/yyyy", null).ToString(objclsFunciones.doObtenerFormatoFecha(conABD2)) + "'", "", conABD2);
                    }
                    else if (resultado.Equals(""))
                        exito = false;
                }

                if (exito)
                {
                    consulta = "SELECT 1";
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
                    consulta = "SELECT COUNT(*) AVGTABLADOCTOS FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'AYACLASIFICACIONESSP' AND COLUMN_NAME = 'CENTROK'";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals("0"))
                    {
                        // CENTROK and OFICIO are added together when CENTROK is absent. OFICIO's
                        // default of 0 applies to rows inserted later.
                        objclsFunciones.setUpdateQuery("ALTER TABLE AYACLASIFICACIONESSP ADD CENTROK VARCHAR(100)", conABD2);
                        objclsFunciones.setUpdateQuery("ALTER TABLE AYACLASIFICACIONESSP ADD OFICIO NUMERIC(1,0) DEFAULT 0", conABD2);
                    }
                    else if (resultado.Equals(""))
                        exito = false;
                }

                if (exito)
                {
                    consulta = "SELECT COUNT(*) AVGMOVDOCTOS FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'AYAMOVIMIENTOSPRESUPUESTO' AND COLUMN_NAME = 'ID_MOVIMIENTOA'";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals("0"))
                    {
                        // ID_MOVIMIENTOA is a self-reference: its foreign key points at
                        // ID_MOVIMIENTO in the same AYAMOVIMIENTOSPRESUPUESTO table. Each value
                        // must either match an existing ID_MOVIMIENTO or be NULL.
                        objclsFunciones.setUpdateQuery("ALTER TABLE AYAMOVIMIENTOSPRESUPUESTO ADD ID_MOVIMIENTOA NUMERIC(38,0)", conABD2);
                        objclsFunciones.setUpdateQuery("ALTER TABLE AYAMOVIMIENTOSPRESUPUESTO ADD CONSTRAINT DAV_MOVPRESU1 FOREIGN KEY (ID_MOVIMIENTOA) REFERENCES AYAMOVIMIENTOSPRESUPUESTO (ID_MOVIMIENTO)", conABD2);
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
                    // Sums per-table column counts across the whole database. The total is not
                    // compared with anything; only an empty result stops the chain.
                    consulta = "SELECT SUM(AVGDISPONIBLE) AVGDISPONIBLE FROM(SELECT COUNT(*) AVGDISPONIBLE, TABLE_NAME NOMBRE FROM INFORMATION_SCHEMA.COLUMNS " +
                    "GROUP BY TABLE_NAME)A";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals(""))
                    {
                        exito = false;
                    }
                }

                if (exito)
                {
                    // Only the empty-result case matters here. No column is added, whatever count
                    // comes back.
                    consulta = "SELECT COUNT(*) AVGTABLAINGMONTOS FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'KPAINGMONTOS' AND COLUMN_NAME = 'EJERCIDO'";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals(""))
                    {
                        exito = false;
                    }
                }

                if (exito)
                {
                    consulta = "SELECT COUNT(*) AVGTABLAREGEXISTENCIAS FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'AYAREGEXISTENCIAS' AND COLUMN_NAME = 'FOLIOREGENTITADA'";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals("0"))
                    {
                        // FOLIOREGENTITADA and ACUESDOMOTIVO1 are added as a pair when the first
                        // is absent. Both are nullable without defaults.
                        objclsFunciones.setUpdateQuery("ALTER TABLE AYAREGEXISTENCIAS ADD FOLIOREGENTITADA VARCHAR(100)", conABD2);
                        objclsFunciones.setUpdateQuery("ALTER TABLE AYAREGEXISTENCIAS ADD ACUESDOMOTIVO1 NUMERIC(38,0)", conABD2);
                    }
                    else if (resultado.Equals(""))
                        exito = false;
                }

                if (exito)
                {
                    consulta = "SELECT 1";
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
                    consulta = "SELECT 1";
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
                    consulta = "SELECT 1";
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
                    consulta = "SELECT 1";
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
                    consulta = "SELECT 1";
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
                    consulta = "SELECT COUNT(*) AVGTABLAREGEXISTENCIAS FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'KPACONFIG' AND COLUMN_NAME = 'ENABLEMAIL'";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                    if (resultado.Equals("0"))
                    {
                        // ENABLEMAIL is NOT NULL DEFAULT 0, so existing KPACONFIG rows start at 0.
                        // MAIL_SMTP is nullable and stays NULL on them.
                        objclsFunciones.setUpdateQuery("ALTER TABLE KPACONFIG ADD ENABLEMAIL NUMERIC(1,0) DEFAULT 0 NOT NULL", conABD2);
                        objclsFunciones.setUpdateQuery("ALTER TABLE KPACONFIG ADD MAIL_SMTP VARCHAR(100)", conABD2);
                    }
                    else if (resultado.Equals(""))
                        exito = false;
                }

                if (exito)
                {
                    consulta = "SELECT 1";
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

                // These two creations run after the AVGVERSION write above. A failure here returns
                // false even though the new version has already been recorded.
                if (exito)
                    exito = objclsFunciones.CrearBaseD(CREATE_Tabla_AYAPresupuestoEjercido(), conABD2);

                if (exito)
                    exito = objclsFunciones.CrearBaseD(CREATE_Tabla_AYAMovimientosPresupuestoEjercido(), conABD2);

                if (exito)
                {
                    consulta = "SELECT COUNT(*) AVGTABLAMOVDOCTOS FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'KPAINGMONTOS' AND COLUMN_NAME = 'ID_PRESUPUESTOEJERCIDO'";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                }

                if (exito)
                {
                    consulta = "SELECT COUNT(*) AVGAEXISTE FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'AYAINTERFAZOAXACA'";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                }

                if (exito)
                {
                    consulta = "SELECT 1";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                }

                if (exito)
                {
                    consulta = "SELECT 1";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                }

                if (exito)
                {
                    consulta = "SELECT 1";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                }

                if (exito)
                {
                    consulta = "SELECT 1";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                }

                if (exito)
                {
                    consulta = "SELECT 1";
                    resultado = objclsFunciones.getSelectQueryStringA(consulta, conABD2);
                }
            }
            // False when any guarded step on the update path failed; true when no update was
            // needed or when every guarded step succeeded. This method starts no transaction, so
            // changes made before a failing step remain in place unless the helpers undo them.
            return exito;
        }//public Boolean ActualizarBaseDatos2()
    }//class ClsBaseDatos
}
