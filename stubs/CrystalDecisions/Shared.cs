// Stand-in for SAP Crystal Reports (CrystalDecisions.Shared, CrystalDecisions.ReportSource): only the members the program uses.
using System;

namespace CrystalDecisions.Shared
{
    /// <summary>
    /// Declares export and caching types with no behavior; PdfRtfWordFormatOptions carries no
    /// settings here, unlike Crystal Reports, where it holds a page range.
    /// </summary>
    public enum ExportDestinationType { NoDestination = 0, DiskFile = 1 }

    public enum ExportFormatType { NoFormat = 0, PortableDocFormat = 5 }

    public class ExportDestinationOptions { }

    public class ExportFormatOptions { }

    public class DiskFileDestinationOptions : ExportDestinationOptions
    {
        public string DiskFileName { get; set; }
    }

    public class PdfRtfWordFormatOptions : ExportFormatOptions { }

    public class ExportOptions
    {
        public ExportDestinationType ExportDestinationType { get; set; }
        public ExportFormatType ExportFormatType { get; set; }
        public ExportDestinationOptions DestinationOptions { get; set; }
        public ExportFormatOptions FormatOptions { get; set; }
    }

    public class RequestContext { }
}

namespace CrystalDecisions.ReportSource
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;

    public interface ICachedReport
    {
        bool IsCacheable { get; set; }
        bool ShareDBLogonInfo { get; set; }
        TimeSpan CacheTimeOut { get; set; }
        ReportDocument CreateReport();
        string GetCustomizedCacheKey(RequestContext request);
    }

    public static class CachedReportConstants
    {
        public static readonly TimeSpan DEFAULT_TIMEOUT = TimeSpan.FromHours(48);
    }
}
