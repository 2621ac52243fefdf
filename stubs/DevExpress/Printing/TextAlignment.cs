// Stand-in for DevExpress reporting (DevExpress.XtraPrinting), which NuGet does not serve.
namespace DevExpress.XtraPrinting
{
    /// <summary>Where a report control's text sits in it: vertically top, middle or bottom, horizontally left, centre, right or justified.</summary>
    public enum TextAlignment
    {
        TopLeft,
        TopCenter,
        TopRight,
        TopJustify,
        MiddleLeft,
        MiddleCenter,
        MiddleRight,
        MiddleJustify,
        BottomLeft,
        BottomCenter,
        BottomRight,
        BottomJustify
    }
}
