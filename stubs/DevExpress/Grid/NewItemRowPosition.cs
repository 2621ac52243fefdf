// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Grid), which NuGet does not serve.
using System.Windows;

namespace DevExpress.Xpf.Grid
{
    /// <summary>Where the row for a new item stands.</summary>
    public enum NewItemRowPosition
    {
        None,
        Top,
        Bottom
    }
}
