// Stand-in for the DevExpress WPF controls (DevExpress.XtraGrid), which NuGet does not serve.
using System.Windows;

namespace DevExpress.XtraGrid
{
    /// <summary>What a column sorts by.</summary>
    public enum ColumnSortMode
    {
        Default,
        Value,
        DisplayText,
        Custom
    }
}
