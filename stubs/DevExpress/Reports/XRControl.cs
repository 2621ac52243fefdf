// Stand-in for DevExpress reporting (DevExpress.XtraReports.UI), which NuGet does not serve.
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    /// <summary>
    /// A control placed in a band, at LocationFloat from the band's top left corner. Size, padding,
    /// alignment, font and borders are kept as set; the renderer places the text at LocationFloat
    /// in its own font.
    /// </summary>
    public class XRControl
    {
        public string Name { get; set; }

        public float Dpi { get; set; } = 100f;

        public PointFloat LocationFloat { get; set; }

        public float WidthF { get; set; } = 100f;

        public float HeightF { get; set; } = 23f;

        public int Width
        {
            get => (int)WidthF;
            set => WidthF = value;
        }

        public int Height
        {
            get => (int)HeightF;
            set => HeightF = value;
        }

        public SizeF SizeF
        {
            get => new SizeF(WidthF, HeightF);
            set
            {
                WidthF = value.Width;
                HeightF = value.Height;
            }
        }

        public PaddingInfo Padding { get; set; }

        public TextAlignment TextAlignment { get; set; } = TextAlignment.TopLeft;

        public Font Font { get; set; }

        public BorderSide Borders { get; set; }

        public StylePriority StylePriority { get; } = new StylePriority();

        public virtual string Text { get; set; }

        /// <summary>Height the control takes on the page: at least HeightF.</summary>
        internal virtual float WysokoscNaStronie => HeightF;

        /// <summary>Puts what the control shows on the page; the band's top lies at y.</summary>
        internal virtual void Drukuj(Page strona, float y)
        {
        }
    }
}
