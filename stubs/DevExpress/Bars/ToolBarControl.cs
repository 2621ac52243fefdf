// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Bars), which NuGet does not serve.
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.Bars
{
    /// <summary>A tool bar of bar items: each BarItem is shown as a button that runs it.</summary>
    public class ToolBarControl : ToolBar
    {
        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is UIElement;
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new Button();
        }

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            if (element is Button przycisk && item is BarItem barItem)
            {
                przycisk.Content = barItem.Content;
                przycisk.IsEnabled = barItem.IsEnabled;
                przycisk.Click += (s, e) => barItem.Kliknij(przycisk);
            }
        }
    }
}
