// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Bars), which NuGet does not serve.
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.Bars
{
    /// <summary>A context menu of bar items: each BarItem is shown as a menu item that runs it.</summary>
    public class PopupMenu : ContextMenu
    {
        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is MenuItem || item is Separator;
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new MenuItem();
        }

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            if (element is MenuItem pozycja && item is BarItem barItem)
            {
                pozycja.Header = barItem.Content;
                pozycja.IsEnabled = barItem.IsEnabled;
                pozycja.Click += (s, e) => barItem.Kliknij(pozycja);
            }
        }
    }
}
