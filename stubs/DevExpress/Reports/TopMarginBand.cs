// Stand-in for DevExpress reporting (DevExpress.XtraReports.UI), which NuGet does not serve.
namespace DevExpress.XtraReports.UI
{
    /// <summary>The top margin of the page.</summary>
    public class TopMarginBand : Band
    {
        internal override int Kolejnosc => 0;
    }
}
