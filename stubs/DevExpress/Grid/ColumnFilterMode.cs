// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Grid), which NuGet does not serve.
using System.Windows;

namespace DevExpress.Xpf.Grid
{
    /// <summary>What a column filters by.</summary>
    public enum ColumnFilterMode
    {
        Value,
        DisplayText
    }
}
