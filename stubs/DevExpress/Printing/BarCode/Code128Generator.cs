// Stand-in for DevExpress reporting (DevExpress.XtraPrinting.BarCode), which NuGet does not serve.
namespace DevExpress.XtraPrinting.BarCode
{
    /// <summary>The Code 128 symbology.</summary>
    public class Code128Generator : BarCodeGeneratorBase
    {
    }
}
