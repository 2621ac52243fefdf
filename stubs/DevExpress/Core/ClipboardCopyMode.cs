// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Core), which NuGet does not serve.
using System.Windows;

namespace DevExpress.Xpf.Core
{
    /// <summary>What copying grid rows puts on the clipboard.</summary>
    public enum ClipboardCopyMode
    {
        None,
        Default,
        ExcludeHeader,
        IncludeHeader
    }
}
