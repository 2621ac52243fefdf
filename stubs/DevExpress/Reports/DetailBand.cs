// Stand-in for DevExpress reporting (DevExpress.XtraReports.UI), which NuGet does not serve.
namespace DevExpress.XtraReports.UI
{
    /// <summary>The report's main band.</summary>
    public class DetailBand : Band
    {
    }
}
