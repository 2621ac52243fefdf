// Stand-in for DevExpress reporting (DevExpress.XtraReports.UI), which NuGet does not serve.
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.BarCode;

namespace DevExpress.XtraReports.UI
{
    /// <summary>A bar code of Text in the Symbology; the renderer writes text only, so it prints the encoded text.</summary>
    public class XRBarCode : XRControl
    {
        public BarCodeGeneratorBase Symbology { get; set; } = new Code128Generator();

        public TextAlignment Alignment { get; set; } = TextAlignment.TopLeft;

        internal override void Drukuj(Page strona, float y)
        {
            if (string.IsNullOrEmpty(Text))
                return;
            strona.DodajTekst(LocationFloat.X, y + LocationFloat.Y, new[] { Text });
        }
    }
}
