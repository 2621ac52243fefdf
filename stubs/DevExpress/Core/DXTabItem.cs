// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Core), which NuGet does not serve.
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.Core
{
    /// <summary>A tab of a DXTabControl.</summary>
    public class DXTabItem : TabItem
    {
    }
}
