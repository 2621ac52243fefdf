// Stand-in for DevExpress reporting (DevExpress.XtraReports.UI), which NuGet does not serve.
using System;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    /// <summary>A text, one line of the page for each line of Text.</summary>
    public class XRLabel : XRControl
    {
        public bool Multiline { get; set; }

        public bool WordWrap { get; set; } = true;

        internal string[] Linie => (Text ?? string.Empty).Replace("\r\n", "\n").Split('\n');

        internal override float WysokoscNaStronie => Math.Max(HeightF, Linie.Length * Page.WysokoscLinii);

        internal override void Drukuj(Page strona, float y)
        {
            if (string.IsNullOrEmpty(Text))
                return;
            strona.DodajTekst(LocationFloat.X, y + LocationFloat.Y, Linie);
        }
    }
}
