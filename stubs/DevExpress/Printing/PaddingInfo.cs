// Stand-in for DevExpress reporting (DevExpress.XtraPrinting), which NuGet does not serve.
namespace DevExpress.XtraPrinting
{
    /// <summary>The space inside a report control's edges, in units of Dpi dots per inch.</summary>
    public struct PaddingInfo
    {
        public PaddingInfo(int left, int right, int top, int bottom, float dpi)
        {
            Left = left;
            Right = right;
            Top = top;
            Bottom = bottom;
            Dpi = dpi;
        }

        public int Left { get; set; }

        public int Right { get; set; }

        public int Top { get; set; }

        public int Bottom { get; set; }

        public float Dpi { get; set; }
    }
}
