// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Editors), which NuGet does not serve.
using System.Windows;
using System.Windows.Controls.Primitives;

namespace DevExpress.Xpf.Editors
{
    /// <summary>An on/off switch: IsChecked.</summary>
    public class ToggleSwitch : ToggleButton
    {
    }
}
