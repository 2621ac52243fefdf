// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Editors), which NuGet does not serve.
using System.Windows;

namespace DevExpress.Xpf.Editors
{
    /// <summary>How an editor looks (set through StyleSettings).</summary>
    public abstract class BaseEditStyleSettings : DependencyObject
    {
    }
}
