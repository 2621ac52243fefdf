// Stand-in for DevExpress reporting (DevExpress.XtraReports.UI), which NuGet does not serve.
namespace DevExpress.XtraReports.UI
{
    /// <summary>The report's header, printed once before the detail.</summary>
    public class ReportHeaderBand : Band
    {
        internal override int Kolejnosc => 1;
    }
}
