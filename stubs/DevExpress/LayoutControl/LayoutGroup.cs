// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.LayoutControl), which NuGet does not serve.
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.LayoutControl
{
    /// <summary>A group of layout items laid out in a row (Orientation Horizontal, the default) or a column, with ItemSpace between them.</summary>
    public class LayoutGroup : StackPanel
    {
        public static readonly DependencyProperty HeaderProperty =
            DependencyProperty.Register(nameof(Header), typeof(object), typeof(LayoutGroup), new FrameworkPropertyMetadata(default(object), FrameworkPropertyMetadataOptions.None));

        /// <summary>
        /// Header is only stored and nothing in this stub draws it, while DevExpress shows it when
        /// View is GroupBox.
        /// </summary>
        public object Header
        {
            get { return GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        public static readonly DependencyProperty ViewProperty =
            DependencyProperty.Register(nameof(View), typeof(LayoutGroupView), typeof(LayoutGroup), new FrameworkPropertyMetadata(LayoutGroupView.Group, FrameworkPropertyMetadataOptions.None));

        public LayoutGroupView View
        {
            get { return (LayoutGroupView)GetValue(ViewProperty); }
            set { SetValue(ViewProperty, value); }
        }

        public static readonly DependencyProperty ItemSpaceProperty =
            DependencyProperty.Register(nameof(ItemSpace), typeof(double), typeof(LayoutGroup), new FrameworkPropertyMetadata(4.0, FrameworkPropertyMetadataOptions.None, OnItemSpaceChanged));

        public double ItemSpace
        {
            get { return (double)GetValue(ItemSpaceProperty); }
            set { SetValue(ItemSpaceProperty, value); }
        }

        public static readonly DependencyProperty PaddingProperty =
            DependencyProperty.Register(nameof(Padding), typeof(Thickness), typeof(LayoutGroup), new FrameworkPropertyMetadata(default(Thickness), FrameworkPropertyMetadataOptions.None, OnPaddingChanged));

        public Thickness Padding
        {
            get { return (Thickness)GetValue(PaddingProperty); }
            set { SetValue(PaddingProperty, value); }
        }

        public static readonly DependencyProperty BorderThicknessProperty =
            DependencyProperty.Register(nameof(BorderThickness), typeof(Thickness), typeof(LayoutGroup), new FrameworkPropertyMetadata(default(Thickness), FrameworkPropertyMetadataOptions.None, OnBorderChanged));

        public Thickness BorderThickness
        {
            get { return (Thickness)GetValue(BorderThicknessProperty); }
            set { SetValue(BorderThicknessProperty, value); }
        }

        public static readonly DependencyProperty BorderBrushProperty =
            DependencyProperty.Register(nameof(BorderBrush), typeof(System.Windows.Media.Brush), typeof(LayoutGroup), new FrameworkPropertyMetadata(default(System.Windows.Media.Brush), FrameworkPropertyMetadataOptions.None, OnBorderChanged));

        public System.Windows.Media.Brush BorderBrush
        {
            get { return (System.Windows.Media.Brush)GetValue(BorderBrushProperty); }
            set { SetValue(BorderBrushProperty, value); }
        }

        static LayoutGroup()
        {
            OrientationProperty.OverrideMetadata(typeof(LayoutGroup), new FrameworkPropertyMetadata(Orientation.Horizontal));
        }

        protected override void OnVisualChildrenChanged(DependencyObject visualAdded, DependencyObject visualRemoved)
        {
            base.OnVisualChildrenChanged(visualAdded, visualRemoved);
            UstawOdstepy();
        }

        private static void OnItemSpaceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((LayoutGroup)d).UstawOdstepy();
        }

        private static void OnBorderChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((LayoutGroup)d).InvalidateVisual();
        }

        /// <summary>Draws the border (BorderBrush, BorderThickness.Left wide) around the group.</summary>
        protected override void OnRender(System.Windows.Media.DrawingContext dc)
        {
            base.OnRender(dc);
            if (BorderBrush != null && BorderThickness.Left > 0)
                dc.DrawRectangle(null, new System.Windows.Media.Pen(BorderBrush, BorderThickness.Left), new Rect(RenderSize));
        }

        /// <summary>
        /// Padding becomes the group's Margin, so it spaces the group from outside, while in
        /// DevExpress it is room inside the group.
        /// </summary>
        private static void OnPaddingChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((LayoutGroup)d).Margin = (Thickness)e.NewValue;
        }

        /// <summary>Puts ItemSpace between the children (before each child but the first).</summary>
        private void UstawOdstepy()
        {
            for (int i = 1; i < Children.Count; i++)
            {
                if (Children[i] is FrameworkElement element && element.Margin == default(Thickness))
                    element.Margin = Orientation == Orientation.Horizontal ? new Thickness(ItemSpace, 0, 0, 0) : new Thickness(0, ItemSpace, 0, 0);
            }
        }
    }
}
