// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Editors), which NuGet does not serve.
using System.Windows;

namespace DevExpress.Xpf.Editors
{
    /// <summary>A ListBoxEdit whose items are checked on and off: several may be selected.</summary>
    public class ListBoxEditCheckedStyleSettings : BaseEditStyleSettings
    {
    }
}
