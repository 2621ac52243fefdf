// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Core), which NuGet does not serve.
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.Core
{
    /// <summary>A tab control of DXTabItems; SelectionChanged tells the old and new tab; View sets where the headers stand.</summary>
    public class DXTabControl : TabControl
    {
        public static readonly DependencyProperty ViewProperty =
            DependencyProperty.Register(nameof(View), typeof(TabControlViewBase), typeof(DXTabControl), new FrameworkPropertyMetadata(default(TabControlViewBase), FrameworkPropertyMetadataOptions.None, OnViewChanged));

        public TabControlViewBase View
        {
            get { return (TabControlViewBase)GetValue(ViewProperty); }
            set { SetValue(ViewProperty, value); }
        }

        public new event TabControlSelectionChangedEventHandler SelectionChanged;

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            object stary = e.RemovedItems.Count > 0 ? e.RemovedItems[0] : null;
            SelectionChanged?.Invoke(this, new TabControlSelectionChangedEventArgs(Items.IndexOf(stary), SelectedIndex, stary, SelectedItem));
        }

        private static void OnViewChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue is TabControlViewBase widok)
                widok.Owner = (DXTabControl)d;
        }
    }
}
