// Stand-in for DevExpress reporting (DevExpress.XtraReports.UI), which NuGet does not serve.
namespace DevExpress.XtraReports.UI
{
    /// <summary>A cell of a table row: a text WidthF wide; Weight is its share of the row as the designer set it.</summary>
    public class XRTableCell : XRLabel
    {
        public double Weight { get; set; } = 1d;
    }
}
