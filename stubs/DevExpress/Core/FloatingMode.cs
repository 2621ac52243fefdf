// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Core), which NuGet does not serve.
using System.Windows;

namespace DevExpress.Xpf.Core
{
    /// <summary>Where floating panels may be placed.</summary>
    public enum FloatingMode
    {
        Window,
        Adorner,
        Desktop
    }
}
