// Stand-in for DevExpress reporting (DevExpress.XtraReports.UI), which NuGet does not serve.
using DevExpress.Utils;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    /// <summary>A control placed in a band, at LocationFloat from the band's top left corner.</summary>
    public class XRControl
    {
        public PointFloat LocationFloat { get; set; }

        public float WidthF { get; set; } = 100f;

        public float HeightF { get; set; } = 23f;

        public virtual string Text { get; set; }

        /// <summary>Height the control takes on the page: at least HeightF.</summary>
        internal virtual float WysokoscNaStronie => HeightF;

        /// <summary>Puts what the control shows on the page; the band's top lies at y.</summary>
        internal virtual void Drukuj(Page strona, float y)
        {
        }
    }
}
