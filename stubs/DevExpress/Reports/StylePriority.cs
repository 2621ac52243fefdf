// Stand-in for DevExpress reporting (DevExpress.XtraReports.UI), which NuGet does not serve.
namespace DevExpress.XtraReports.UI
{
    /// <summary>Which of a control's own style settings win over the style it inherits (all, unless turned off).</summary>
    public class StylePriority
    {
        public bool UseFont { get; set; } = true;

        public bool UseTextAlignment { get; set; } = true;

        public bool UseBorders { get; set; } = true;
    }
}
