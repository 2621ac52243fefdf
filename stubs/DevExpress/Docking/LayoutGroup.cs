// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Docking), which NuGet does not serve.
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.Docking
{
    /// <summary>Dock panels side by side (or one below another), each taking its ItemWidth (ItemHeight) share.</summary>
    public class LayoutGroup : System.Windows.Controls.Grid
    {
        public static readonly DependencyProperty OrientationProperty =
            DependencyProperty.Register(nameof(Orientation), typeof(Orientation), typeof(LayoutGroup), new FrameworkPropertyMetadata(Orientation.Horizontal, FrameworkPropertyMetadataOptions.None, OnLayoutChanged));

        public Orientation Orientation
        {
            get { return (Orientation)GetValue(OrientationProperty); }
            set { SetValue(OrientationProperty, value); }
        }

        public static readonly DependencyProperty ItemWidthProperty =
            DependencyProperty.Register(nameof(ItemWidth), typeof(GridLength), typeof(LayoutGroup), new FrameworkPropertyMetadata(new GridLength(1, GridUnitType.Star), FrameworkPropertyMetadataOptions.None));

        public GridLength ItemWidth
        {
            get { return (GridLength)GetValue(ItemWidthProperty); }
            set { SetValue(ItemWidthProperty, value); }
        }

        public static readonly DependencyProperty ItemHeightProperty =
            DependencyProperty.Register(nameof(ItemHeight), typeof(GridLength), typeof(LayoutGroup), new FrameworkPropertyMetadata(new GridLength(1, GridUnitType.Star), FrameworkPropertyMetadataOptions.None));

        public GridLength ItemHeight
        {
            get { return (GridLength)GetValue(ItemHeightProperty); }
            set { SetValue(ItemHeightProperty, value); }
        }

        private static void OnLayoutChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((LayoutGroup)d).UlozPanele();
        }

        protected override void OnVisualChildrenChanged(DependencyObject visualAdded, DependencyObject visualRemoved)
        {
            base.OnVisualChildrenChanged(visualAdded, visualRemoved);
            UlozPanele();
        }

        /// <summary>Gives each child a column (a row when vertical) of its ItemWidth (ItemHeight).</summary>
        private void UlozPanele()
        {
            // Each child's own ItemWidth or ItemHeight sets its column or row. Changing that value
            // later redraws nothing until the children or the Orientation change, and no splitters
            // are added, unlike DevExpress, where items in a group can be resized by dragging
            // between them.
            ColumnDefinitions.Clear();
            RowDefinitions.Clear();
            for (int i = 0; i < Children.Count; i++)
            {
                UIElement element = Children[i];
                if (Orientation == Orientation.Horizontal)
                {
                    ColumnDefinitions.Add(new ColumnDefinition { Width = (GridLength)element.GetValue(ItemWidthProperty) });
                    SetColumn(element, i);
                }
                else
                {
                    RowDefinitions.Add(new RowDefinition { Height = (GridLength)element.GetValue(ItemHeightProperty) });
                    SetRow(element, i);
                }
            }
        }
    }
}
