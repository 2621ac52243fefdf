// Stand-in for DevExpress reporting (DevExpress.XtraReports.UI), which NuGet does not serve.
using DevExpress.XtraPrinting;
using DevExpress.XtraReports;

namespace DevExpress.XtraReports.UI
{
    /// <summary>Prints a report (see PrintTool); with createDocument the report's pages are laid out at once.</summary>
    public class ReportPrintTool : PrintTool
    {
        public ReportPrintTool(IReport report, bool createDocument) : base(report)
        {
            if (createDocument)
                report.CreateDocument();
        }
    }
}
