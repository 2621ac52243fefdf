// Stand-in for DevExpress reporting (DevExpress.XtraReports.UI), which NuGet does not serve.
namespace DevExpress.XtraReports.UI
{
    /// <summary>The report's footer, printed once after the detail.</summary>
    public class ReportFooterBand : Band
    {
        internal override int Kolejnosc => 3;
    }
}
