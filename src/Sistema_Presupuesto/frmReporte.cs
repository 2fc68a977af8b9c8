/*
 * Shows a Crystal Reports document in a viewer that fills the form, and can export the same loaded
 * report to a PDF file on disk. A constructor stores the caller's data table, images, signatures,
 * report type and company key. The Load handler then opens a SQL connection for that company and
 * reads company details, plus purchase-specific values for two of the report types. It loads the
 * report file named by the report type, fills its formula fields according to that type, and
 * closes the connection. Finally it binds the table as the data source. `generarPDF` depends on
 * that Load having run first, because only Load creates the report object it exports.
 */
using System;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace Sistema_Presupuesto
{
    public class frmReporte : Form
    {
        /// <summary>
        /// Helper objects created in every constructor; only the SQL and general-function helpers
        /// are used in the code shown.
        /// </summary>
        clsFuncionesConexionSQL objFuncionesConexionSQL;
        clsFunciones objFunciones;
        clsFuncionesAdminPaq objFuncionesAdminPaq;
        clsFuncionesConexionFoxPro objFoxPro;
        /// <summary>
        /// Created in frmReporte_Load and read again by generarPDF, so exporting before the form
        /// has loaded finds it null; the resulting exception is caught and shown in the message
        /// box.
        /// </summary>
        ReportDocument Reportes;
        /// <summary>
        /// Constructors fill logo, firma, firma2, reporte, empresa, idCompra and idUsuarioLog.
        /// Nempresa, rfcEmpresa, direccion and obsDoc are filled during Load. reporte acts both as
        /// the type key compared in Load and as the report file name.
        /// </summary>
        string logo, firma, firma2, direccion, reporte, empresa, Nempresa, rfcEmpresa, idCompra, obsDoc, idUsuarioLog;
        /// <summary>
        /// Held by reference, not copied: Load adds an image column to this same table, so the
        /// caller's table changes too.
        /// </summary>
        DataTable dt;
        /// <summary>
        /// Set only for the two purchase report types. It feeds the obsDoc query condition and a
        /// formula field; otherwise it stays 0.
        /// </summary>
        int idDocumento;
        /// <summary>
        /// Null entries are replaced with empty strings in place during Load, which also changes
        /// the caller's array.
        /// </summary>
        string[] camposExtras;
        private System.ComponentModel.IContainer components;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crv;

        /// <summary>
        /// Shortest overload: firma2 and camposExtras stay null and idCompra and idUsuarioLog stay
        /// empty. As a result, Load skips the user lookup, and the purchase queries run with an
        /// empty id.
        /// </summary>
        public frmReporte(string logo, DataTable dt, string firma, string tipo, string empresa)
        {
            objFuncionesConexionSQL = new clsFuncionesConexionSQL();
            objFunciones = new clsFunciones();
            objFuncionesAdminPaq = new clsFuncionesAdminPaq();
            objFoxPro = new clsFuncionesConexionFoxPro();
            rfcEmpresa = "";
            idCompra = "";
            obsDoc = "";
            idUsuarioLog = "";
            components = null;

            // Runs before the parameter fields are assigned. It only builds the viewer and
            // subscribes to Load, and Load does not fire until the form is shown, so the later
            // assignments are still in place by then.
            InitializeComponent();

            this.logo = logo;
            this.dt = dt;
            this.firma = firma;
            this.reporte = tipo;
            this.empresa = empresa;
        }
        /// <summary>
        /// Same as the first overload but also keeps a second signature, which the purchase report
        /// types write into the signature formula field in place of firma.
        /// </summary>
        public frmReporte(string logo, DataTable dt, string firma, string firma2, string tipo, string empresa)
        {
            objFuncionesConexionSQL = new clsFuncionesConexionSQL();
            objFunciones = new clsFunciones();
            objFuncionesAdminPaq = new clsFuncionesAdminPaq();
            objFoxPro = new clsFuncionesConexionFoxPro();
            rfcEmpresa = "";
            idCompra = "";
            obsDoc = "";
            idUsuarioLog = "";
            components = null;

            InitializeComponent();

            this.logo = logo;
            this.dt = dt;
            this.firma = firma;
            this.firma2 = firma2;
            this.reporte = tipo;
            this.empresa = empresa;
        }
        /// <summary>
        /// Adds the purchase id that Load appends to each purchase-specific query condition. The
        /// early `this.idCompra = ""` is overwritten by the parameter a few lines later.
        /// </summary>
        public frmReporte(string logo, DataTable dt, string firma, string firma2, string tipo, string empresa, string idCompra)
        {
            objFuncionesConexionSQL = new clsFuncionesConexionSQL();
            objFunciones = new clsFunciones();
            objFuncionesAdminPaq = new clsFuncionesAdminPaq();
            objFoxPro = new clsFuncionesConexionFoxPro();
            rfcEmpresa = "";
            this.idCompra = "";
            obsDoc = "";
            idUsuarioLog = "";
            components = null;

            InitializeComponent();

            this.logo = logo;
            this.dt = dt;
            this.firma = firma;
            this.firma2 = firma2;
            this.reporte = tipo;
            this.empresa = empresa;
            this.idCompra = idCompra;
        }
        /// <summary>
        /// Full overload used when the extra fields and the logged-in user are needed. When
        /// camposExtras is not null, Load reads indexes 0 through 7, so the array needs at least
        /// eight entries for those fields to be set.
        /// </summary>
        public frmReporte(string logo, DataTable dt, string firma, string firma2, string tipo, string empresa, string idCompra, string[] camposExtras, string idUsuarioLog)
        {
            objFuncionesConexionSQL = new clsFuncionesConexionSQL();
            objFunciones = new clsFunciones();
            objFuncionesAdminPaq = new clsFuncionesAdminPaq();
            objFoxPro = new clsFuncionesConexionFoxPro();
            rfcEmpresa = "";
            this.idCompra = "";
            obsDoc = "";
            this.idUsuarioLog = "";
            components = null;

            InitializeComponent();

            this.logo = logo;
            this.dt = dt;
            this.firma = firma;
            this.firma2 = firma2;
            this.reporte = tipo;
            this.empresa = empresa;
            this.idCompra = idCompra;
            this.camposExtras = camposExtras;
            this.idUsuarioLog = idUsuarioLog;
        }
        /// <summary>
        /// Builds and binds the report when the form is first shown. Data is gathered first, before
        /// the report file is loaded, so the formula values can be filled in one pass. Formula work
        /// runs in a try block whose catch shows the message and lets Load continue. The report is
        /// therefore still bound and displayed with whichever fields were set before the failure.
        /// </summary>
        private void frmReporte_Load(object sender, EventArgs e)
        {

            // One connection for the whole handler, chosen by the empresa key. Every query below
            // reuses it, and it is closed after the formula block.
            SqlConnection conn_SQL_Basedatos = objFuncionesConexionSQL.doConexionSQLContabilidad(empresa);
            // Defaults matter because only the purchase report types overwrite them. Every other
            // type reaches the formula code with 0 and empty strings.
            float tieneIva = 0f;
            string OB = "", OS = "", NE = "", U = "";
            byte[] bytes = null;

            // These three company values are read for every report type, before any type check.
            Nempresa = objFunciones.getSelectQueryString(StringDecoder.Decode(148964), StringDecoder.Decode(148990), "", conn_SQL_Basedatos);
            rfcEmpresa = objFunciones.getSelectQueryString(StringDecoder.Decode(123308), StringDecoder.Decode(123338), "", conn_SQL_Basedatos);
            direccion = objFunciones.getSelectQueryString(StringDecoder.Decode(375966), StringDecoder.Decode(376006), "", conn_SQL_Basedatos);

            string participante1 = "", participante2 = "";
            // A two-slot array filled by getSelectQueryStringArray through ref. Its values are
            // copied into participante1 and participante2 only when that call returns true;
            // otherwise both stay empty.
            String[] participantes = new String[2];
            DataTable dtFirmas = new DataTable();

            // Only these two report types pull purchase-specific data; each condition below is
            // built by appending idCompra to a fixed prefix.
            if (reporte == StringDecoder.Decode(247340) || reporte == StringDecoder.Decode(247752))
            {
                // Must run before the obsDoc query, whose condition includes idDocumento.
                idDocumento = objFunciones.getSelectQueryId(StringDecoder.Decode(5780), StringDecoder.Decode(103780), StringDecoder.Decode(6254) + idCompra, conn_SQL_Basedatos);

                tieneIva = objFunciones.getSelectQueryFloat(StringDecoder.Decode(5780), StringDecoder.Decode(242466), StringDecoder.Decode(6254) + idCompra, conn_SQL_Basedatos);

                OB = objFunciones.getSelectQueryString(StringDecoder.Decode(376202), StringDecoder.Decode(376232), StringDecoder.Decode(376636) + idCompra + StringDecoder.Decode(3952), conn_SQL_Basedatos);
                OS = objFunciones.getSelectQueryString(StringDecoder.Decode(376202), StringDecoder.Decode(376894), StringDecoder.Decode(376636) + idCompra + StringDecoder.Decode(3952), conn_SQL_Basedatos);

                NE = objFunciones.getSelectQueryString(StringDecoder.Decode(220102), StringDecoder.Decode(377216), StringDecoder.Decode(377262) + idCompra + StringDecoder.Decode(3952), conn_SQL_Basedatos);
                // The notes text is passed through comillas before use because it is placed inside
                // formula text.
                obsDoc = objFunciones.getSelectQueryString(StringDecoder.Decode(4700), StringDecoder.Decode(106254), StringDecoder.Decode(105122) + idDocumento.ToString() + StringDecoder.Decode(377446) + idCompra + StringDecoder.Decode(3952), conn_SQL_Basedatos);
                obsDoc = comillas(obsDoc);

                // Empty for the first three constructors, which skips the lookup and leaves U
                // empty in the formula field.
                if (!idUsuarioLog.Equals(""))
                {
                    U = objFunciones.getSelectQueryString(StringDecoder.Decode(12214), StringDecoder.Decode(112770), StringDecoder.Decode(112010) + idUsuarioLog, conn_SQL_Basedatos);
                }

                dtFirmas = objFunciones.getSelectQueryBusquedaGrid(StringDecoder.Decode(270784), StringDecoder.Decode(377612), StringDecoder.Decode(241992) + idCompra + StringDecoder.Decode(377644), conn_SQL_Basedatos);

                // When no rows come back, bytes stays null, and that null is what later goes into
                // the added image column.
                if (dtFirmas != null && dtFirmas.Rows.Count > 0)
                {
                    bytes = objFunciones.armadoImagenFirmas(dtFirmas);
                }
                // Expects two values back, for example two names, which become participante1 and
                // participante2.
                bool resp = objFunciones.getSelectQueryStringArray(StringDecoder.Decode(377710), StringDecoder.Decode(377870), StringDecoder.Decode(377932) + idCompra + StringDecoder.Decode(378104), conn_SQL_Basedatos, ref participantes);

                if (resp)
                {
                    participante1 = participantes[0];
                    participante2 = participantes[1];
                }
            }

            // The report file is looked up next to the executable: directory +
            // StringDecoder.Decode(241382) + reporte. A new report type therefore needs a matching
            // file deployed there.
            string reportPath = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
            crv.RefreshReport();

            Reportes = new ReportDocument();
            Reportes.Load(reportPath + StringDecoder.Decode(241382) + reporte);

            try
            {
                // Each value below is wrapped with the StringDecoder.Decode(4694) string on both
                // sides before being written as formula text.
                if (reporte.Equals(StringDecoder.Decode(378174)))
                {
                    Reportes.DataDefinition.FormulaFields[StringDecoder.Decode(378210)].Text = StringDecoder.Decode(4694) + firma + StringDecoder.Decode(4694);
                }
                // Logo and company name are set for every report type; each file must therefore
                // define these two formula fields, or the lookup throws into the catch.
                Reportes.DataDefinition.FormulaFields[StringDecoder.Decode(378226)].Text = StringDecoder.Decode(4694) + logo + StringDecoder.Decode(4694);
                Reportes.DataDefinition.FormulaFields[StringDecoder.Decode(378246)].Text = StringDecoder.Decode(4694) + Nempresa + StringDecoder.Decode(4694);

                // The RFC field is skipped for three types. Of those, 247752 writes it again in
                // its own branch, and 247340 (not excluded here) is written both here and in its
                // branch, so only 274944 and 378276 end up without it.
                if (!reporte.Equals(StringDecoder.Decode(274944)) && !reporte.Equals(StringDecoder.Decode(247752)) && !reporte.Equals(StringDecoder.Decode(378276)))
                {
                    Reportes.DataDefinition.FormulaFields[StringDecoder.Decode(159366)].Text = StringDecoder.Decode(4694) + rfcEmpresa + StringDecoder.Decode(4694);
                }

                // For this type obsDoc was never queried, so it starts empty. It is replaced by
                // column 11 of the first row only when that cell holds non-blank text.
                if (reporte == StringDecoder.Decode(274944))
                {
                    // The address has every StringDecoder.Decode(191258) occurrence replaced with
                    // StringDecoder.Decode(119920) before it goes into the formula.
                    Reportes.DataDefinition.FormulaFields[StringDecoder.Decode(171010)].Text = StringDecoder.Decode(4694) + direccion.Replace(StringDecoder.Decode(191258), StringDecoder.Decode(119920)) + StringDecoder.Decode(4694);
                    Reportes.DataDefinition.FormulaFields[StringDecoder.Decode(378210)].Text = StringDecoder.Decode(4694) + firma + StringDecoder.Decode(4694);

                    // Checks the table, the row count and the cell before reading, so an empty or
                    // null table leaves obsDoc empty rather than throwing.
                    if (dt != null && dt.Rows.Count > 0 && dt.Rows[0][11] != null && dt.Rows[0][11].ToString().Trim().Length > 0)
                    {
                        obsDoc = comillas(dt.Rows[0][11].ToString());
                    }
                    Reportes.DataDefinition.FormulaFields[StringDecoder.Decode(378314)].Text = StringDecoder.Decode(4694) + obsDoc + StringDecoder.Decode(4694);
                }
                // First purchase report type. It writes the full set of purchase fields gathered
                // earlier, and firma2 (not firma) goes into the signature field shared with other
                // types.
                if (reporte == StringDecoder.Decode(247340))
                {
                    // The IVA flag picks one of two fixed formula texts: exactly 0 selects
                    // StringDecoder.Decode(378372), and any other value, such as 1, selects
                    // StringDecoder.Decode(378390).
                    if (tieneIva == 0f)
                    {
                        Reportes.DataDefinition.FormulaFields[StringDecoder.Decode(378348)].Text = StringDecoder.Decode(378372);
                    }
                    else
                    {
                        Reportes.DataDefinition.FormulaFields[StringDecoder.Decode(378348)].Text = StringDecoder.Decode(378390);
                    }

                    Reportes.DataDefinition.FormulaFields[StringDecoder.Decode(106254)].Text = StringDecoder.Decode(4694) + obsDoc + StringDecoder.Decode(4694);
                    Reportes.DataDefinition.FormulaFields[StringDecoder.Decode(159366)].Text = StringDecoder.Decode(4694) + rfcEmpresa + StringDecoder.Decode(4694);
                    Reportes.DataDefinition.FormulaFields[StringDecoder.Decode(157674)].Text = StringDecoder.Decode(4694) + firma + StringDecoder.Decode(4694);
                    Reportes.DataDefinition.FormulaFields[StringDecoder.Decode(378210)].Text = StringDecoder.Decode(4694) + firma2 + StringDecoder.Decode(4694);
                    Reportes.DataDefinition.FormulaFields[StringDecoder.Decode(378412)].Text = StringDecoder.Decode(4694) + direccion.Replace(StringDecoder.Decode(191258), StringDecoder.Decode(119920)) + StringDecoder.Decode(4694);
                    Reportes.DataDefinition.FormulaFields[StringDecoder.Decode(378434)].Text = StringDecoder.Decode(4694) + idDocumento.ToString() + StringDecoder.Decode(4694);
                    Reportes.DataDefinition.FormulaFields[StringDecoder.Decode(378472)].Text = StringDecoder.Decode(4694) + OB + StringDecoder.Decode(4694);
                    Reportes.DataDefinition.FormulaFields[StringDecoder.Decode(378504)].Text = StringDecoder.Decode(4694) + OS + StringDecoder.Decode(4694);
                    Reportes.DataDefinition.FormulaFields[StringDecoder.Decode(378536)].Text = StringDecoder.Decode(4694) + NE + StringDecoder.Decode(4694);
                    Reportes.DataDefinition.FormulaFields[StringDecoder.Decode(378570)].Text = StringDecoder.Decode(4694) + participante1 + StringDecoder.Decode(4694);
                    Reportes.DataDefinition.FormulaFields[StringDecoder.Decode(378592)].Text = StringDecoder.Decode(4694) + participante2 + StringDecoder.Decode(4694);
                    Reportes.DataDefinition.FormulaFields[StringDecoder.Decode(378620)].Text = StringDecoder.Decode(4694) + U + StringDecoder.Decode(4694);

                    // Null array means no extra fields are set. Otherwise each null entry becomes
                    // empty first, so the concatenation and comillas calls below get strings.
                    if (camposExtras != null)
                    {
                        for (int i = 0; i < camposExtras.Length; i++)
                        {
                            if (camposExtras[i] == null)
                            {
                                camposExtras[i] = "";
                            }
                        }

                        // Only the first three extra values are passed through comillas. Entries 3
                        // to 7 are written as they are.
                        Reportes.DataDefinition.FormulaFields[StringDecoder.Decode(378650)].Text = StringDecoder.Decode(4694) + comillas(camposExtras[0]) + StringDecoder.Decode(4694);
                        Reportes.DataDefinition.FormulaFields[StringDecoder.Decode(378660)].Text = StringDecoder.Decode(4694) + comillas(camposExtras[1]) + StringDecoder.Decode(4694);
                        Reportes.DataDefinition.FormulaFields[StringDecoder.Decode(378670)].Text = StringDecoder.Decode(4694) + comillas(camposExtras[2]) + StringDecoder.Decode(4694);
                        Reportes.DataDefinition.FormulaFields[StringDecoder.Decode(378680)].Text = StringDecoder.Decode(4694) + camposExtras[3] + StringDecoder.Decode(4694);
                        Reportes.DataDefinition.FormulaFields[StringDecoder.Decode(378690)].Text = StringDecoder.Decode(4694) + camposExtras[4] + StringDecoder.Decode(4694);
                        Reportes.DataDefinition.FormulaFields[StringDecoder.Decode(378700)].Text = StringDecoder.Decode(4694) + camposExtras[5] + StringDecoder.Decode(4694);
                        Reportes.DataDefinition.FormulaFields[StringDecoder.Decode(378710)].Text = StringDecoder.Decode(4694) + camposExtras[6] + StringDecoder.Decode(4694);
                        Reportes.DataDefinition.FormulaFields[StringDecoder.Decode(378720)].Text = StringDecoder.Decode(4694) + camposExtras[7] + StringDecoder.Decode(4694);
                        // This field gets a fixed text rather than a value taken from the array.
                        Reportes.DataDefinition.FormulaFields[StringDecoder.Decode(378728)].Text = StringDecoder.Decode(122332);
                    }

                    String programe = "";
                    // Reads column 35 of the first row, so this branch needs a non-empty table
                    // with at least 36 columns. An empty lookup result falls back to
                    // StringDecoder.Decode(6844).
                    programe = objFunciones.getSelectQueryString(StringDecoder.Decode(106956), StringDecoder.Decode(378738), StringDecoder.Decode(107018) + dt.Rows[0][35].ToString(), conn_SQL_Basedatos);
                    if (programe.Equals(""))
                    {
                        programe = StringDecoder.Decode(6844);
                    }
                    Reportes.DataDefinition.FormulaFields[StringDecoder.Decode(190392)].Text = StringDecoder.Decode(4694) + programe + StringDecoder.Decode(4694);

                }

                // Second purchase report type. It writes the same fields as the branch above, and
                // neither is skipped by the earlier RFC exclusion, so a change to one block
                // usually needs the same change here.
                if (reporte == StringDecoder.Decode(247752))
                {
                    if (tieneIva == 0f)
                    {
                        Reportes.DataDefinition.FormulaFields[StringDecoder.Decode(378348)].Text = StringDecoder.Decode(378372);
                    }
                    else
                    {
                        Reportes.DataDefinition.FormulaFields[StringDecoder.Decode(378348)].Text = StringDecoder.Decode(378390);
                    }

                    Reportes.DataDefinition.FormulaFields[StringDecoder.Decode(106254)].Text = StringDecoder.Decode(4694) + obsDoc + StringDecoder.Decode(4694);
                    Reportes.DataDefinition.FormulaFields[StringDecoder.Decode(159366)].Text = StringDecoder.Decode(4694) + rfcEmpresa + StringDecoder.Decode(4694);
                    Reportes.DataDefinition.FormulaFields[StringDecoder.Decode(157674)].Text = StringDecoder.Decode(4694) + firma + StringDecoder.Decode(4694);
                    Reportes.DataDefinition.FormulaFields[StringDecoder.Decode(378210)].Text = StringDecoder.Decode(4694) + firma2 + StringDecoder.Decode(4694);
                    Reportes.DataDefinition.FormulaFields[StringDecoder.Decode(378412)].Text = StringDecoder.Decode(4694) + direccion.Replace(StringDecoder.Decode(191258), StringDecoder.Decode(119920)) + StringDecoder.Decode(4694);
                    Reportes.DataDefinition.FormulaFields[StringDecoder.Decode(378434)].Text = StringDecoder.Decode(4694) + idDocumento.ToString() + StringDecoder.Decode(4694);
                    Reportes.DataDefinition.FormulaFields[StringDecoder.Decode(378472)].Text = StringDecoder.Decode(4694) + OB + StringDecoder.Decode(4694);
                    Reportes.DataDefinition.FormulaFields[StringDecoder.Decode(378504)].Text = StringDecoder.Decode(4694) + OS + StringDecoder.Decode(4694);
                    Reportes.DataDefinition.FormulaFields[StringDecoder.Decode(378536)].Text = StringDecoder.Decode(4694) + NE + StringDecoder.Decode(4694);
                    Reportes.DataDefinition.FormulaFields[StringDecoder.Decode(378570)].Text = StringDecoder.Decode(4694) + participante1 + StringDecoder.Decode(4694);
                    Reportes.DataDefinition.FormulaFields[StringDecoder.Decode(378592)].Text = StringDecoder.Decode(4694) + participante2 + StringDecoder.Decode(4694);
                    Reportes.DataDefinition.FormulaFields[StringDecoder.Decode(378620)].Text = StringDecoder.Decode(4694) + U + StringDecoder.Decode(4694);

                    if (camposExtras != null)
                    {
                        for (int i = 0; i < camposExtras.Length; i++)
                        {
                            if (camposExtras[i] == null)
                            {
                                camposExtras[i] = "";
                            }
                        }

                        Reportes.DataDefinition.FormulaFields[StringDecoder.Decode(378650)].Text = StringDecoder.Decode(4694) + comillas(camposExtras[0]) + StringDecoder.Decode(4694);
                        Reportes.DataDefinition.FormulaFields[StringDecoder.Decode(378660)].Text = StringDecoder.Decode(4694) + comillas(camposExtras[1]) + StringDecoder.Decode(4694);
                        Reportes.DataDefinition.FormulaFields[StringDecoder.Decode(378670)].Text = StringDecoder.Decode(4694) + comillas(camposExtras[2]) + StringDecoder.Decode(4694);
                        Reportes.DataDefinition.FormulaFields[StringDecoder.Decode(378680)].Text = StringDecoder.Decode(4694) + camposExtras[3] + StringDecoder.Decode(4694);
                        Reportes.DataDefinition.FormulaFields[StringDecoder.Decode(378690)].Text = StringDecoder.Decode(4694) + camposExtras[4] + StringDecoder.Decode(4694);
                        Reportes.DataDefinition.FormulaFields[StringDecoder.Decode(378700)].Text = StringDecoder.Decode(4694) + camposExtras[5] + StringDecoder.Decode(4694);
                        Reportes.DataDefinition.FormulaFields[StringDecoder.Decode(378710)].Text = StringDecoder.Decode(4694) + camposExtras[6] + StringDecoder.Decode(4694);
                        Reportes.DataDefinition.FormulaFields[StringDecoder.Decode(378720)].Text = StringDecoder.Decode(4694) + camposExtras[7] + StringDecoder.Decode(4694);
                        Reportes.DataDefinition.FormulaFields[StringDecoder.Decode(378728)].Text = StringDecoder.Decode(122332);
                    }

                    String programe = "";
                    programe = objFunciones.getSelectQueryString(StringDecoder.Decode(106956), StringDecoder.Decode(378738), StringDecoder.Decode(107018) + dt.Rows[0][35].ToString(), conn_SQL_Basedatos);
                    if (programe.Equals(""))
                    {
                        programe = StringDecoder.Decode(6844);
                    }
                    Reportes.DataDefinition.FormulaFields[StringDecoder.Decode(190392)].Text = StringDecoder.Decode(4694) + programe + StringDecoder.Decode(4694);
                }

                // Both purchase types also get ten company values from the first row of one query,
                // trimmed, into ten fields. Nothing is written if the query returns no rows, and
                // fewer than ten columns throws into the catch.
                if (reporte == StringDecoder.Decode(247340) ||
                    reporte == StringDecoder.Decode(247752))
                {
                    DataTable dtEmpresaReq = objFunciones.getSelectQueryBusquedaGrid(StringDecoder.Decode(123308), StringDecoder.Decode(220386), "", conn_SQL_Basedatos);

                    if (dtEmpresaReq != null && dtEmpresaReq.Rows.Count > 0)
                    {
                        Reportes.DataDefinition.FormulaFields[StringDecoder.Decode(378910)].Text = StringDecoder.Decode(4694) + dtEmpresaReq.Rows[0][0].ToString().Trim() + StringDecoder.Decode(4694);
                        Reportes.DataDefinition.FormulaFields[StringDecoder.Decode(378930)].Text = StringDecoder.Decode(4694) + dtEmpresaReq.Rows[0][1].ToString().Trim() + StringDecoder.Decode(4694);
                        Reportes.DataDefinition.FormulaFields[StringDecoder.Decode(378950)].Text = StringDecoder.Decode(4694) + dtEmpresaReq.Rows[0][2].ToString().Trim() + StringDecoder.Decode(4694);
                        Reportes.DataDefinition.FormulaFields[StringDecoder.Decode(378970)].Text = StringDecoder.Decode(4694) + dtEmpresaReq.Rows[0][3].ToString().Trim() + StringDecoder.Decode(4694);
                        Reportes.DataDefinition.FormulaFields[StringDecoder.Decode(378988)].Text = StringDecoder.Decode(4694) + dtEmpresaReq.Rows[0][4].ToString().Trim() + StringDecoder.Decode(4694);
                        Reportes.DataDefinition.FormulaFields[StringDecoder.Decode(379006)].Text = StringDecoder.Decode(4694) + dtEmpresaReq.Rows[0][5].ToString().Trim() + StringDecoder.Decode(4694);
                        Reportes.DataDefinition.FormulaFields[StringDecoder.Decode(379026)].Text = StringDecoder.Decode(4694) + dtEmpresaReq.Rows[0][6].ToString().Trim() + StringDecoder.Decode(4694);
                        Reportes.DataDefinition.FormulaFields[StringDecoder.Decode(379046)].Text = StringDecoder.Decode(4694) + dtEmpresaReq.Rows[0][7].ToString().Trim() + StringDecoder.Decode(4694);
                        Reportes.DataDefinition.FormulaFields[StringDecoder.Decode(379066)].Text = StringDecoder.Decode(4694) + dtEmpresaReq.Rows[0][8].ToString().Trim() + StringDecoder.Decode(4694);
                        Reportes.DataDefinition.FormulaFields[StringDecoder.Decode(379086)].Text = StringDecoder.Decode(4694) + dtEmpresaReq.Rows[0][9].ToString().Trim() + StringDecoder.Decode(4694);
                    }
                }

                // This type reads column 13 of the first row and writes it as-is. The same value
                // then picks the text for the field used as the IVA field in the purchase types:
                // equal to StringDecoder.Decode(6844) gives StringDecoder.Decode(219440), anything
                // else StringDecoder.Decode(219400).
                if (reporte == StringDecoder.Decode(378276))
                {
                    String valor = dt.Rows[0][13].ToString();
                    Reportes.DataDefinition.FormulaFields[StringDecoder.Decode(379106)].Text = StringDecoder.Decode(4694) + valor + StringDecoder.Decode(4694);

                    if (valor == StringDecoder.Decode(6844))
                    {
                        valor = StringDecoder.Decode(219440);
                    }
                    else
                    {
                        valor = StringDecoder.Decode(219400);
                    }
                    Reportes.DataDefinition.FormulaFields[StringDecoder.Decode(378348)].Text = StringDecoder.Decode(4694) + valor + StringDecoder.Decode(4694);
                }
            }
            catch (Exception err)
            {
                // Closes the connection and reports only the message text. Execution then falls
                // through, and the connection is closed again below.
                objFuncionesConexionSQL.doCerrarConexionSQL(conn_SQL_Basedatos);
                MessageBox.Show(err.Message, StringDecoder.Decode(113058), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            objFuncionesConexionSQL.doCerrarConexionSQL(conn_SQL_Basedatos);

            // The data source is bound only for a non-empty table. With a null or empty table the
            // viewer still gets the report, but with no rows bound.
            if (dt != null && dt.Rows.Count > 0)
            {
                if (reporte == StringDecoder.Decode(247340) ||
                    reporte == StringDecoder.Decode(247752))
                {
                    // The signature image column is added to the caller's table and set only on
                    // the last row; other rows hold DBNull. bytes may be null when there were no
                    // signature rows.
                    dt.Columns.Add(StringDecoder.Decode(379130), typeof(byte[]));
                    dt.Rows[dt.Rows.Count - 1][StringDecoder.Decode(379130)] = bytes;
                }
                Reportes.SetDataSource(dt);
            }
            // Handing the loaded document to the viewer is what displays it; generarPDF exports
            // this same object.
            crv.ReportSource = Reportes;
        }

        /// <summary>
        /// generarPDF permite crear fisicamente el archivo a desechar / aprovechar (sea el caso)
        /// </summary>
        /// <param name="archivo">nombre o ruta del archivo (en caso de no especificar ruta, se considerorá directorio actual, en caso de ya existir, será remplazado al 100%)</param>
        public void generarPDF(string archivo)
        {
            // Exports the report object built in Load, with the parameters and data set there, so
            // the PDF matches what the viewer shows.
            try
            {
                ExportOptions exportOps;
                DiskFileDestinationOptions diskOps = new DiskFileDestinationOptions();
                PdfRtfWordFormatOptions PDFformatOp = new PdfRtfWordFormatOptions();

                diskOps.DiskFileName = archivo;
                // ExportOptions is taken from the report itself, so the settings below are applied
                // to the report that Export then uses.
                exportOps = Reportes.ExportOptions;
                {
                    exportOps.ExportDestinationType = ExportDestinationType.DiskFile;
                    exportOps.ExportFormatType = ExportFormatType.PortableDocFormat;
                    exportOps.DestinationOptions = diskOps;
                    exportOps.FormatOptions = PDFformatOp;
                }
                // Writes the PDF to the path set in DiskFileName. Any failure, including a null
                // report before Load, is shown with the full exception text instead of being
                // thrown to the caller.
                Reportes.Export();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.ToString(), StringDecoder.Decode(113058), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Escapes text before it is placed inside formula text. It throws on null input, which is
        /// why the extra fields are set to empty first, and returns an empty string unchanged.
        /// </summary>
        private string comillas(string texto)
        {
            String textoSalida = texto;
            int ac = 0;
            // Walks the original text while inserting into a separate copy. ac counts inserts
            // already made, so each original index i maps to i + ac in the copy. Example:
            // apostrophes at 1 and 5 get inserts at 1 and then 6.
            for (int i = 0; i <= (texto.Length - 1); i++)

            {
                if (texto[i].Equals('\''))
                {
                    textoSalida = textoSalida.Insert(i + ac, StringDecoder.Decode(4694));
                    ac += 1;
                }
            }
            // After escaping, StringDecoder.Decode(379152) is replaced with
            // StringDecoder.Decode(379158), and StringDecoder.Decode(191258) with
            // StringDecoder.Decode(379194); both are skipped for empty text.
            if (!textoSalida.Equals(""))
            {
                textoSalida = textoSalida.Replace(StringDecoder.Decode(379152), StringDecoder.Decode(379158));
                textoSalida = textoSalida.Replace(StringDecoder.Decode(191258), StringDecoder.Decode(379194));
            }
            return textoSalida;
        }

        /// <summary>
        /// Disposes the designer container only when disposing from code and the container exists.
        /// It stays null here because no constructor creates it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the viewer docked to fill the form and subscribes frmReporte_Load to Load. That
        /// subscription is what makes the report build when the form is shown.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReporte));
            this.crv = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.SuspendLayout();
            // 
            // crv
            // 
            this.crv.ActiveViewIndex = -1;
            this.crv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.crv.Cursor = System.Windows.Forms.Cursors.Default;
            this.crv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crv.Location = new System.Drawing.Point(0, 0);
            this.crv.Name = StringDecoder.Decode(379230);
            this.crv.Size = new System.Drawing.Size(1149, 582);
            this.crv.TabIndex = 0;
            this.crv.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // frmReporte
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1149, 582);
            this.Controls.Add(this.crv);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringDecoder.Decode(130874))));
            this.Name = StringDecoder.Decode(379240);
            this.Text = StringDecoder.Decode(379264);
            this.Load += new System.EventHandler(this.frmReporte_Load);
            this.ResumeLayout(false);
        }
    }
}
