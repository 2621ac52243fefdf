// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Core), which NuGet does not serve.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace DevExpress.Xpf.Core
{
    /// <summary>A button that opens PopupContent below itself when clicked (a context menu is opened as such).</summary>
    public class DropDownButton : Button
    {
        public static readonly DependencyProperty PopupContentProperty =
            DependencyProperty.Register(nameof(PopupContent), typeof(object), typeof(DropDownButton), new FrameworkPropertyMetadata(default(object), FrameworkPropertyMetadataOptions.None));

        public object PopupContent
        {
            get { return GetValue(PopupContentProperty); }
            set { SetValue(PopupContentProperty, value); }
        }

        private Popup _popup;

        protected override void OnClick()
        {
            base.OnClick();
            if (PopupContent is ContextMenu menu)
            {
                menu.PlacementTarget = this;
                menu.Placement = PlacementMode.Bottom;
                menu.IsOpen = true;
            }
            else if (PopupContent != null)
            {
                if (_popup == null)
                    _popup = new Popup { PlacementTarget = this, Placement = PlacementMode.Bottom, StaysOpen = false };
                _popup.Child = PopupContent as UIElement ?? new ContentControl { Content = PopupContent };
                _popup.IsOpen = true;
            }
        }
    }
}
