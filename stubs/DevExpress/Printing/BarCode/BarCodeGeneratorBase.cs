// Stand-in for DevExpress reporting (DevExpress.XtraPrinting.BarCode), which NuGet does not serve.
namespace DevExpress.XtraPrinting.BarCode
{
    /// <summary>The symbology of a bar code control.</summary>
    public abstract class BarCodeGeneratorBase
    {
    }
}
