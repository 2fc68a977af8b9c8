/*
 * Pairs each Crystal Reports report with a cacheable factory component. Each ReportClass subclass
 * names the embedded .rpt resource it loads and exposes that report's sections by fixed position
 * in ReportDefinition.Sections. A property name is therefore only right while the .rpt keeps its
 * sections in that order. Each Cached component implements ICachedReport, the interface through
 * which a report source reads caching settings and obtains report instances from CreateReport.
 * Every setter in these classes is empty, so the getters alone fix the values.
 */
namespace Sistema_Presupuesto {
    using System;
    using System.ComponentModel;
    using System.Drawing;

    /// <summary>
    /// The toolbox icon is the report.bmp resource looked up in the assembly that defines
    /// ExportOptions.
    /// </summary>
    [ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedRptCapturadas : Component, CrystalDecisions.ReportSource.ICachedReport {
        public CachedRptCapturadas() {
        }
        
        /// <summary>
        /// Always true, so instances built by CreateReport may be cached, and the empty setter
        /// discards any assignment. The attributes hide the property from the property grid and
        /// keep it out of designer-generated code.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [BrowsableAttribute(false)]
        public virtual bool IsCacheable {
            get {
                return true;
            }
            set {
            }
        }
        
        /// <summary>
        /// Always false, so reports from this component do not share database logon information.
        /// Assignments are ignored.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [BrowsableAttribute(false)]
        public virtual bool ShareDBLogonInfo {
            get {
                return false;
            }
            set {
            }
        }
        
        /// <summary>
        /// Uses the library's default cache timeout constant. The timeout cannot be changed through
        /// the setter.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [BrowsableAttribute(false)]
        public virtual System.TimeSpan CacheTimeOut {
            get {
                return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
            }
        }
        
        /// <summary>
        /// Builds a new RptCapturadas on each call rather than returning a shared instance, so
        /// every caller gets its own report document.
        /// </summary>
        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport() {
            RptCapturadas report = new RptCapturadas();
            // Hands this component's Site to the report so both sit in the same container context.
            // Site is null when this component has not been sited.
            report.Site = this.Site;
            return report;
        }
        
        /// <summary>
        /// Returns null for every request, so no request-specific cache key is supplied and the
        /// request argument is never read.
        /// </summary>
        public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request) {
            string key = null;
            return key;
        }
    }

    /// <summary>
    /// Wraps the report loaded from the embedded rptCompra.rpt resource and names its seven
    /// sections by position, indexes 0 through 6: three leading sections, a detail section, one
    /// more section, then report and page footers.
    /// </summary>
    public class RptCompra : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public RptCompra() {
        }

        /// <summary>
        /// The resource name without the prefix that FullResourceName adds. Both are fixed strings,
        /// so renaming or moving the .rpt means editing both.
        /// </summary>
        public override string ResourceName {
            get {
                return "DataSet11.rptCompra.rpt";
            }
            set {
                // Método a propósito vacío. El nombre de recurso para un informe no se puede cambiar.
            }
        }

        /// <summary>
        /// Fixed at true. Assignments are ignored, like the resource name setters.
        /// </summary>
        public override bool NewGenerator {
            get {
                return true;
            }
            set {
            }
        }

        /// <summary>
        /// Prefixes ResourceName with actual., giving the full name the report is embedded under.
        /// </summary>
        public override string FullResourceName {
            get {
                return "actual.DataSet11.rptCompra.rpt";
            }
            set {
                // Método a propósito vacío. El nombre de recurso para un informe no se puede cambiar.
            }
        }

        /// <summary>
        /// The new modifier hides any inherited member of the same name. Each section property
        /// returns the section at a hard-coded index, so Section1 is whatever the .rpt stores
        /// first. The index must exist in the loaded report.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        new public CrystalDecisions.CrystalReports.Engine.Section Section1 {
            get {
                return base.ReportDefinition.Sections[0];
            }
        }

        /// <summary>
        /// Index 1. Sections are counted from zero, so for the leading sections SectionN maps to
        /// index N-1.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        new public CrystalDecisions.CrystalReports.Engine.Section Section2 {
            get {
                return base.ReportDefinition.Sections[1];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        new public CrystalDecisions.CrystalReports.Engine.Section Section3 {
            get {
                return base.ReportDefinition.Sections[2];
            }
        }

        /// <summary>
        /// Index 3. The detail section comes after the three leading sections, which pushes
        /// Section4 below to index 4.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        new public CrystalDecisions.CrystalReports.Engine.Section DetailSection1 {
            get {
                return base.ReportDefinition.Sections[3];
            }
        }

        /// <summary>
        /// Index 4, one past the detail section. Here the name's number equals the index, unlike
        /// Section1 to Section3.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        new public CrystalDecisions.CrystalReports.Engine.Section Section4 {
            get {
                return base.ReportDefinition.Sections[4];
            }
        }

        /// <summary>
        /// Indexes 5 and 6 hold the report footer and page footer. Inserting a section in the .rpt
        /// shifts them, so these names would then point at the wrong sections.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        new public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection1 {
            get {
                return base.ReportDefinition.Sections[5];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        new public CrystalDecisions.CrystalReports.Engine.Section PageFooterSection1 {
            get {
                return base.ReportDefinition.Sections[6];
            }
        }
    }
    
    /// <summary>
    /// Same factory pattern as CachedRptCapturadas, producing RptCompra instances. Only the order
    /// of the attributes on IsCacheable differs, which has no effect.
    /// </summary>
    [ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedRptCompra : Component, CrystalDecisions.ReportSource.ICachedReport {
        public CachedRptCompra() {
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable {
            get {
                return true;
            }
            set {
            }
        }
        
        /// <summary>
        /// Fixed false, as in every cached wrapper in this file.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [BrowsableAttribute(false)]
        public virtual bool ShareDBLogonInfo {
            get {
                return false;
            }
            set {
            }
        }
        
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [BrowsableAttribute(false)]
        public virtual System.TimeSpan CacheTimeOut {
            get {
                return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
            }
        }
        
        /// <summary>
        /// Each call creates a separate RptCompra, so changes to one returned document do not reach
        /// another.
        /// </summary>
        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport() {
            RptCompra report = new RptCompra();
            report.Site = this.Site;
            return report;
        }
        
        /// <summary>
        /// No customized key is produced for any request.
        /// </summary>
        public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request) {
            string key = null;
            return key;
        }
    }
    
    /// <summary>
    /// Loads rptCompraDolares.rpt. Its layout matches RptCompra for indexes 0 to 4 and 6, but index
    /// 5 is exposed as Section5 instead of a report footer property.
    /// </summary>
    public class RptCompraDolares : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public RptCompraDolares() {
        }

        /// <summary>
        /// Resource name of the embedded report. The empty setter keeps it fixed.
        /// </summary>
        public override string ResourceName {
            get {
                return "DataSet11.rptCompraDolares.rpt";
            }
            set {
                // Método a propósito vacío. El nombre de recurso para un informe no se puede cambiar.
            }
        }

        /// <summary>
        /// Fixed true, like NewGenerator in every report class here.
        /// </summary>
        public override bool NewGenerator {
            get {
                return true;
            }
            set {
            }
        }

        /// <summary>
        /// Full resource name, kept in step with ResourceName above by the same actual. prefix.
        /// </summary>
        public override string FullResourceName {
            get {
                return "actual.DataSet11.rptCompraDolares.rpt";
            }
            set {
                // Método a propósito vacío. El nombre de recurso para un informe no se puede cambiar.
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        new public CrystalDecisions.CrystalReports.Engine.Section Section1 {
            get {
                return base.ReportDefinition.Sections[0];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        new public CrystalDecisions.CrystalReports.Engine.Section Section2 {
            get {
                return base.ReportDefinition.Sections[1];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        new public CrystalDecisions.CrystalReports.Engine.Section Section3 {
            get {
                return base.ReportDefinition.Sections[2];
            }
        }

        /// <summary>
        /// Detail section at index 3, as in RptCompra.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        new public CrystalDecisions.CrystalReports.Engine.Section DetailSection1 {
            get {
                return base.ReportDefinition.Sections[3];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        new public CrystalDecisions.CrystalReports.Engine.Section Section4 {
            get {
                return base.ReportDefinition.Sections[4];
            }
        }

        /// <summary>
        /// Index 5 is the slot that RptCompra calls ReportFooterSection1. Code moved between the
        /// two classes must use the right property name.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        new public CrystalDecisions.CrystalReports.Engine.Section Section5 {
            get {
                return base.ReportDefinition.Sections[5];
            }
        }

        /// <summary>
        /// Page footer at index 6, the last section exposed.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        new public CrystalDecisions.CrystalReports.Engine.Section PageFooterSection1 {
            get {
                return base.ReportDefinition.Sections[6];
            }
        }
    }
    
    /// <summary>
    /// Factory for RptCompraDolares with the same fixed cache settings as the other cached
    /// components.
    /// </summary>
    [ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedRptCompraDolares : Component, CrystalDecisions.ReportSource.ICachedReport {
        public CachedRptCompraDolares() {
        }
        
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [BrowsableAttribute(false)]
        public virtual bool IsCacheable {
            get {
                return true;
            }
            set {
            }
        }
        
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [BrowsableAttribute(false)]
        public virtual bool ShareDBLogonInfo {
            get {
                return false;
            }
            set {
            }
        }
        
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [BrowsableAttribute(false)]
        public virtual System.TimeSpan CacheTimeOut {
            get {
                return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
            }
        }
        
        /// <summary>
        /// Returns a fresh RptCompraDolares per call, carrying over this component's Site.
        /// </summary>
        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport() {
            RptCompraDolares report = new RptCompraDolares();
            report.Site = this.Site;
            return report;
        }
        
        public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request) {
            string key = null;
            return key;
        }
    }
    
    /// <summary>
    /// Loads rptCotizacion.rpt and names only five sections, indexes 0 to 4, with no detail or
    /// footer property. Section4 maps to index 3, unlike RptCompra, where Section4 is index 4.
    /// </summary>
    public class RptCotizacion : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public RptCotizacion() {
        }

        /// <summary>
        /// Fixed resource name. A renamed .rpt needs this string and FullResourceName changed
        /// together.
        /// </summary>
        public override string ResourceName {
            get {
                return "DataSet11.rptCotizacion.rpt";
            }
            set {
                // Método a propósito vacío. El nombre de recurso para un informe no se puede cambiar.
            }
        }

        public override bool NewGenerator {
            get {
                return true;
            }
            set {
            }
        }

        public override string FullResourceName {
            get {
                return "actual.DataSet11.rptCotizacion.rpt";
            }
            set {
                // Método a propósito vacío. El nombre de recurso para un informe no se puede cambiar.
            }
        }

        /// <summary>
        /// In this report every name's number is the index plus one, for indexes 0 through 4.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        new public CrystalDecisions.CrystalReports.Engine.Section Section1 {
            get {
                return base.ReportDefinition.Sections[0];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        new public CrystalDecisions.CrystalReports.Engine.Section Section2 {
            get {
                return base.ReportDefinition.Sections[1];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        new public CrystalDecisions.CrystalReports.Engine.Section Section3 {
            get {
                return base.ReportDefinition.Sections[2];
            }
        }

        /// <summary>
        /// Index 3, so Section4 here is the fourth section, whereas in RptCompra the detail section
        /// occupies that slot.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        new public CrystalDecisions.CrystalReports.Engine.Section Section4 {
            get {
                return base.ReportDefinition.Sections[3];
            }
        }

        /// <summary>
        /// Index 4 is the last section this class names. Any later sections in the .rpt are
        /// reachable only through ReportDefinition.Sections.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        new public CrystalDecisions.CrystalReports.Engine.Section Section5 {
            get {
                return base.ReportDefinition.Sections[4];
            }
        }
    }
    
    /// <summary>
    /// Cache wrapper producing RptCotizacion. Its settings match the other cached components.
    /// </summary>
    [ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedRptCotizacion : Component, CrystalDecisions.ReportSource.ICachedReport {
        public CachedRptCotizacion() {
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable {
            get {
                return true;
            }
            set {
            }
        }
        
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [BrowsableAttribute(false)]
        public virtual bool ShareDBLogonInfo {
            get {
                return false;
            }
            set {
            }
        }
        
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [BrowsableAttribute(false)]
        public virtual System.TimeSpan CacheTimeOut {
            get {
                return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
            }
        }
        
        /// <summary>
        /// Returns a new RptCotizacion for each call, with this component's Site.
        /// </summary>
        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport() {
            RptCotizacion report = new RptCotizacion();
            report.Site = this.Site;
            return report;
        }
        
        public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request) {
            string key = null;
            return key;
        }
    }
    
    /// <summary>
    /// Loads rptRepOrdenes.rpt with the same five-section mapping as RptCotizacion: Section1 to
    /// Section5 at indexes 0 to 4. The class name starts in lowercase, and CachedrptRepOrdenes
    /// follows it.
    /// </summary>
    public class rptRepOrdenes : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public rptRepOrdenes() {
        }

        /// <summary>
        /// Resource name, fixed like those of the other reports.
        /// </summary>
        public override string ResourceName {
            get {
                return "DataSet11.rptRepOrdenes.rpt";
            }
            set {
                // Método a propósito vacío. El nombre de recurso para un informe no se puede cambiar.
            }
        }

        public override bool NewGenerator {
            get {
                return true;
            }
            set {
            }
        }

        /// <summary>
        /// Full resource name built with the same prefix as the other reports.
        /// </summary>
        public override string FullResourceName {
            get {
                return "actual.DataSet11.rptRepOrdenes.rpt";
            }
            set {
                // Método a propósito vacío. El nombre de recurso para un informe no se puede cambiar.
            }
        }

        /// <summary>
        /// Section1 to Section5 map to indexes 0 to 4, the same as RptCotizacion.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        new public CrystalDecisions.CrystalReports.Engine.Section Section1 {
            get {
                return base.ReportDefinition.Sections[0];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        new public CrystalDecisions.CrystalReports.Engine.Section Section2 {
            get {
                return base.ReportDefinition.Sections[1];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        new public CrystalDecisions.CrystalReports.Engine.Section Section3 {
            get {
                return base.ReportDefinition.Sections[2];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        new public CrystalDecisions.CrystalReports.Engine.Section Section4 {
            get {
                return base.ReportDefinition.Sections[3];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        new public CrystalDecisions.CrystalReports.Engine.Section Section5 {
            get {
                return base.ReportDefinition.Sections[4];
            }
        }
    }
    
    /// <summary>
    /// Cached factory for rptRepOrdenes, configured like the other wrappers.
    /// </summary>
    [ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedrptRepOrdenes : Component, CrystalDecisions.ReportSource.ICachedReport {
        public CachedrptRepOrdenes() {
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable {
            get {
                return true;
            }
            set {
            }
        }
        
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [BrowsableAttribute(false)]
        public virtual bool ShareDBLogonInfo {
            get {
                return false;
            }
            set {
            }
        }
        
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [BrowsableAttribute(false)]
        public virtual System.TimeSpan CacheTimeOut {
            get {
                return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
            }
        }
        
        /// <summary>
        /// Builds a fresh rptRepOrdenes and assigns this component's Site.
        /// </summary>
        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport() {
            rptRepOrdenes report = new rptRepOrdenes();
            report.Site = this.Site;
            return report;
        }
        
        public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request) {
            string key = null;
            return key;
        }
    }
    
    /// <summary>
    /// Loads RptSolicitud.rpt, and six sections are named, indexes 0 to 5, with the detail section
    /// at 3. Unlike the other reports, its resource name begins with a capital R, and the string
    /// must match the name the file is embedded under.
    /// </summary>
    public class RptSolicitud : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public RptSolicitud() {
        }

        /// <summary>
        /// Fixed resource name. A renamed .rpt means updating it here and in FullResourceName.
        /// </summary>
        public override string ResourceName {
            get {
                return "DataSet11.RptSolicitud.rpt";
            }
            set {
                // Método a propósito vacío. El nombre de recurso para un informe no se puede cambiar.
            }
        }

        public override bool NewGenerator {
            get {
                return true;
            }
            set {
            }
        }

        public override string FullResourceName {
            get {
                return "actual.DataSet11.RptSolicitud.rpt";
            }
            set {
                // Método a propósito vacío. El nombre de recurso para un informe no se puede cambiar.
            }
        }

        /// <summary>
        /// Leading sections are at indexes 0 to 2, detail at 3, then Section4 and Section5 at 4 and
        /// 5.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        new public CrystalDecisions.CrystalReports.Engine.Section Section1 {
            get {
                return base.ReportDefinition.Sections[0];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        new public CrystalDecisions.CrystalReports.Engine.Section Section2 {
            get {
                return base.ReportDefinition.Sections[1];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        new public CrystalDecisions.CrystalReports.Engine.Section Section3 {
            get {
                return base.ReportDefinition.Sections[2];
            }
        }

        /// <summary>
        /// Detail section at index 3, the same position as in RptCompra.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        new public CrystalDecisions.CrystalReports.Engine.Section DetailSection1 {
            get {
                return base.ReportDefinition.Sections[3];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        new public CrystalDecisions.CrystalReports.Engine.Section Section4 {
            get {
                return base.ReportDefinition.Sections[4];
            }
        }

        /// <summary>
        /// Index 5 is the last named section. There is no page footer property, so index 6 is not
        /// assumed to exist.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        new public CrystalDecisions.CrystalReports.Engine.Section Section5 {
            get {
                return base.ReportDefinition.Sections[5];
            }
        }
    }
    
    /// <summary>
    /// Cache wrapper producing RptSolicitud. IsCacheable is true, logon info is unshared and the
    /// timeout is the library default.
    /// </summary>
    [ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedRptSolicitud : Component, CrystalDecisions.ReportSource.ICachedReport {
        public CachedRptSolicitud() {
        }
        
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [BrowsableAttribute(false)]
        public virtual bool IsCacheable {
            get {
                return true;
            }
            set {
            }
        }
        
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [BrowsableAttribute(false)]
        public virtual bool ShareDBLogonInfo {
            get {
                return false;
            }
            set {
            }
        }
        
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [BrowsableAttribute(false)]
        public virtual System.TimeSpan CacheTimeOut {
            get {
                return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
            }
        }
        
        /// <summary>
        /// Creates the RptSolicitud and passes along Site. The returned document is new on each
        /// call.
        /// </summary>
        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport() {
            RptSolicitud report = new RptSolicitud();
            report.Site = this.Site;
            return report;
        }
        
        /// <summary>
        /// Returns null whatever the request, like the other wrappers.
        /// </summary>
        public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request) {
            string key = null;
            return key;
        }
    }
}
