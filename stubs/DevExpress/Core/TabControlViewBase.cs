// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Core), which NuGet does not serve.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace DevExpress.Xpf.Core
{
    /// <summary>How a DXTabControl lays out its headers: HeaderLocation sets the side the tab strip stands on.</summary>
    public abstract class TabControlViewBase : DependencyObject
    {
        public static readonly DependencyProperty HeaderLocationProperty =
            DependencyProperty.Register(nameof(HeaderLocation), typeof(HeaderLocation), typeof(TabControlViewBase), new FrameworkPropertyMetadata(HeaderLocation.Top, FrameworkPropertyMetadataOptions.None, OnHeaderLocationChanged));

        public HeaderLocation HeaderLocation
        {
            get { return (HeaderLocation)GetValue(HeaderLocationProperty); }
            set { SetValue(HeaderLocationProperty, value); }
        }

        public static readonly DependencyProperty HeaderOrientationProperty =
            DependencyProperty.Register(nameof(HeaderOrientation), typeof(HeaderOrientation), typeof(TabControlViewBase), new FrameworkPropertyMetadata(HeaderOrientation.Default, FrameworkPropertyMetadataOptions.None, OnHeaderLocationChanged));

        public HeaderOrientation HeaderOrientation
        {
            get { return (HeaderOrientation)GetValue(HeaderOrientationProperty); }
            set { SetValue(HeaderOrientationProperty, value); }
        }

        private DXTabControl _owner;

        internal DXTabControl Owner
        {
            get { return _owner; }
            set
            {
                _owner = value;
                Zastosuj();
            }
        }

        /// <summary>The view's scrolling settings: the view itself when it is a TabControlScrollView, else null.</summary>
        public TabControlScrollView ScrollView
        {
            get { return this as TabControlScrollView; }
        }

        private static void OnHeaderLocationChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((TabControlViewBase)d).Zastosuj();
        }

        private void Zastosuj()
        {
            if (_owner == null)
                return;
            // Vertical headers come from rotating each tab a quarter turn through a new container
            // style. Changing the orientation back keeps the rotation, whereas DevExpress lays out
            // the header text vertically itself.
            if (HeaderOrientation == HeaderOrientation.Vertical)
            {
                Style styl = new Style(typeof(TabItem), _owner.ItemContainerStyle);
                styl.Setters.Add(new Setter(FrameworkElement.LayoutTransformProperty, new RotateTransform(-90)));
                _owner.ItemContainerStyle = styl;
            }
            switch (HeaderLocation)
            {
                case HeaderLocation.Left:
                    _owner.TabStripPlacement = Dock.Left;
                    break;
                case HeaderLocation.Right:
                    _owner.TabStripPlacement = Dock.Right;
                    break;
                case HeaderLocation.Bottom:
                    _owner.TabStripPlacement = Dock.Bottom;
                    break;
                // HeaderLocation.None ends up here, so the headers stay on top, whereas in
                // DevExpress None hides the header strip.
                default:
                    _owner.TabStripPlacement = Dock.Top;
                    break;
            }
        }
    }
}
