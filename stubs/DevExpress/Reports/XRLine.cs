// Stand-in for DevExpress reporting (DevExpress.XtraReports.UI), which NuGet does not serve.
namespace DevExpress.XtraReports.UI
{
    /// <summary>A line: it takes its place in the layout; the renderer writes text only, so it is not drawn.</summary>
    public class XRLine : XRControl
    {
    }
}
