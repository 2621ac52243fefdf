// Stand-in for DevExpress reporting (DevExpress.XtraReports.UI), which NuGet does not serve.
namespace DevExpress.XtraReports.UI
{
    /// <summary>The bottom margin of the page.</summary>
    public class BottomMarginBand : Band
    {
        internal override int Kolejnosc => 4;
    }
}
