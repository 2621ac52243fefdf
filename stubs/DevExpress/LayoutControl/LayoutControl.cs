// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.LayoutControl), which NuGet does not serve.
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.LayoutControl
{
    /// <summary>The root of a layout: a LayoutGroup laid out in a column by default.</summary>
    public class LayoutControl : LayoutGroup
    {
        public static readonly DependencyProperty AvailableItemsVisibilityProperty =
            DependencyProperty.Register(nameof(AvailableItemsVisibility), typeof(AvailableItemsVisibility), typeof(LayoutControl), new FrameworkPropertyMetadata(AvailableItemsVisibility.Default, FrameworkPropertyMetadataOptions.None));

        public AvailableItemsVisibility AvailableItemsVisibility
        {
            get { return (AvailableItemsVisibility)GetValue(AvailableItemsVisibilityProperty); }
            set { SetValue(AvailableItemsVisibilityProperty, value); }
        }

        /// <summary>
        /// This sizing flag and the vertical one below are only stored, since nothing in this stub
        /// reads them; in DevExpress they let the user resize an item in that direction.
        /// </summary>
        public static readonly DependencyProperty AllowHorizontalSizingProperty =
            DependencyProperty.RegisterAttached("AllowHorizontalSizing", typeof(bool), typeof(LayoutControl), new FrameworkPropertyMetadata(true));

        public static bool GetAllowHorizontalSizing(UIElement element)
        {
            return (bool)element.GetValue(AllowHorizontalSizingProperty);
        }

        public static void SetAllowHorizontalSizing(UIElement element, bool value)
        {
            element.SetValue(AllowHorizontalSizingProperty, value);
        }

        public static readonly DependencyProperty AllowVerticalSizingProperty =
            DependencyProperty.RegisterAttached("AllowVerticalSizing", typeof(bool), typeof(LayoutControl), new FrameworkPropertyMetadata(true));

        public static bool GetAllowVerticalSizing(UIElement element)
        {
            return (bool)element.GetValue(AllowVerticalSizingProperty);
        }

        public static void SetAllowVerticalSizing(UIElement element, bool value)
        {
            element.SetValue(AllowVerticalSizingProperty, value);
        }

        static LayoutControl()
        {
            OrientationProperty.OverrideMetadata(typeof(LayoutControl), new FrameworkPropertyMetadata(Orientation.Vertical));
        }
    }
}
