// Stand-in for the Crystal Reports viewer control (CrystalDecisions.Windows.Forms): shows the report's content as text.
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
    public enum ToolPanelViewType { None = 0, GroupTree = 1, ParameterPanel = 2 }

    public class CrystalReportViewer : UserControl
    {
        private readonly TextBox texto = new TextBox();
        private object reportSource;

        public CrystalReportViewer()
        {
            texto.Multiline = true;
            texto.ReadOnly = true;
            texto.ScrollBars = ScrollBars.Both;
            texto.WordWrap = false;
            texto.Font = new Font(FontFamily.GenericMonospace, 9F);
            texto.Dock = DockStyle.Fill;
            Controls.Add(texto);
        }

        public int ActiveViewIndex { get; set; }
        public ToolPanelViewType ToolPanelView { get; set; }

        public object ReportSource
        {
            get { return reportSource; }
            set { reportSource = value; RefreshReport(); }
        }

        public void RefreshReport()
        {
            // Shows the report as plain text lines, not the formatted pages Crystal Reports
            // renders; ActiveViewIndex and ToolPanelView change nothing.
            texto.Text = reportSource is ReportDocument r ? string.Join("\r\n", r.Lineas()) : "";
        }
    }
}
