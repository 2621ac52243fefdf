// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Grid), which NuGet does not serve.
using System.Windows;

namespace DevExpress.Xpf.Grid
{
    /// <summary>Kind of a grid menu.</summary>
    public enum GridMenuType
    {
        Column,
        RowCell,
        TotalSummary,
        GroupPanel
    }
}
