// Stand-in for DevExpress reporting (DevExpress.XtraReports.UI), which NuGet does not serve.
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    /// <summary>The number of the page it is printed on.</summary>
    public class XRPageInfo : XRControl
    {
        internal override void Drukuj(Page strona, float y)
        {
            strona.DodajTekst(LocationFloat.X, y + LocationFloat.Y, new[] { strona.Numer.ToString() });
        }
    }
}
