// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Bars), which NuGet does not serve.
using System.Windows;

namespace DevExpress.Xpf.Bars
{
    /// <summary>A button of a bar or menu.</summary>
    public class BarButtonItem : BarItem
    {
    }
}
