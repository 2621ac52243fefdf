// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Editors), which NuGet does not serve.
using System.Windows;

namespace DevExpress.Xpf.Editors
{
    /// <summary>A ComboBoxEdit shown as a plain drop-down list.</summary>
    public class ComboBoxStyleSettings : BaseEditStyleSettings
    {
    }
}
