// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Docking), which NuGet does not serve.
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.Docking
{
    /// <summary>A dock panel: its content under a caption (hidden when ShowCaption is off); ItemWidth/ItemHeight are its share in its group.</summary>
    public class LayoutPanel : HeaderedContentControl
    {
        public static readonly DependencyProperty ShowCaptionProperty =
            DependencyProperty.Register(nameof(ShowCaption), typeof(bool), typeof(LayoutPanel), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.None, OnShowCaptionChanged));

        public bool ShowCaption
        {
            get { return (bool)GetValue(ShowCaptionProperty); }
            set { SetValue(ShowCaptionProperty, value); }
        }

        public static readonly DependencyProperty CaptionProperty =
            DependencyProperty.Register(nameof(Caption), typeof(object), typeof(LayoutPanel), new FrameworkPropertyMetadata(default(object), FrameworkPropertyMetadataOptions.None, OnCaptionChanged));

        public object Caption
        {
            get { return GetValue(CaptionProperty); }
            set { SetValue(CaptionProperty, value); }
        }

        public static readonly DependencyProperty ItemWidthProperty = LayoutGroup.ItemWidthProperty.AddOwner(typeof(LayoutPanel));

        public static readonly DependencyProperty ItemHeightProperty = LayoutGroup.ItemHeightProperty.AddOwner(typeof(LayoutPanel));

        public GridLength ItemWidth
        {
            get { return (GridLength)GetValue(ItemWidthProperty); }
            set { SetValue(ItemWidthProperty, value); }
        }

        public GridLength ItemHeight
        {
            get { return (GridLength)GetValue(ItemHeightProperty); }
            set { SetValue(ItemHeightProperty, value); }
        }

        /// <summary>
        /// The caption is shown as a plain HeaderedContentControl header, without the close, pin or
        /// maximize buttons that a DevExpress panel's caption bar carries.
        /// </summary>
        private static void OnShowCaptionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            LayoutPanel panel = (LayoutPanel)d;
            panel.Header = (bool)e.NewValue ? panel.Caption : null;
        }

        private static void OnCaptionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            LayoutPanel panel = (LayoutPanel)d;
            if (panel.ShowCaption)
                panel.Header = e.NewValue;
        }
    }
}
