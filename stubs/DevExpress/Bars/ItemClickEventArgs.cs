// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Bars), which NuGet does not serve.
using System.Windows;

namespace DevExpress.Xpf.Bars
{
    /// <summary>The bar item that was clicked.</summary>
    public class ItemClickEventArgs : RoutedEventArgs
    {
        public ItemClickEventArgs(RoutedEvent routedEvent, object source, BarItem item) : base(routedEvent, source)
        {
            Item = item;
        }

        public BarItem Item { get; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);
}
