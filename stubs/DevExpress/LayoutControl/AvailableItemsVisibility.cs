// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.LayoutControl), which NuGet does not serve.
using System.Windows;

namespace DevExpress.Xpf.LayoutControl
{
    /// <summary>Whether the list of hidden items of a LayoutControl is offered.</summary>
    public enum AvailableItemsVisibility
    {
        Default,
        None
    }
}
