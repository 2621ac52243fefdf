// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Grid), which NuGet does not serve.
namespace DevExpress.Xpf.Grid
{
    /// <summary>Names of the items of a grid's column menu.</summary>
    public static class DefaultColumnMenuItemNames
    {
        public const string ColumnChooser = "ItemColumnChooser";
    }
}
