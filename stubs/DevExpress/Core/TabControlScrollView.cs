// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Core), which NuGet does not serve.
using System.Windows;

namespace DevExpress.Xpf.Core
{
    /// <summary>Tab headers in one scrolling row.</summary>
    public class TabControlScrollView : TabControlViewBase
    {
    }
}
