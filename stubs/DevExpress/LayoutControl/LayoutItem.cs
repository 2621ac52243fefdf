// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.LayoutControl), which NuGet does not serve.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace DevExpress.Xpf.LayoutControl
{
    /// <summary>A labelled item of a layout: Label (in LabelTemplate and LabelStyle) beside the content, or above it when LabelPosition is Top.</summary>
    public class LayoutItem : ContentControl
    {
        public static readonly DependencyProperty LabelProperty =
            DependencyProperty.Register(nameof(Label), typeof(object), typeof(LayoutItem), new FrameworkPropertyMetadata(default(object), FrameworkPropertyMetadataOptions.None));

        public object Label
        {
            get { return GetValue(LabelProperty); }
            set { SetValue(LabelProperty, value); }
        }

        public static readonly DependencyProperty LabelTemplateProperty =
            DependencyProperty.Register(nameof(LabelTemplate), typeof(DataTemplate), typeof(LayoutItem), new FrameworkPropertyMetadata(default(DataTemplate), FrameworkPropertyMetadataOptions.None));

        public DataTemplate LabelTemplate
        {
            get { return (DataTemplate)GetValue(LabelTemplateProperty); }
            set { SetValue(LabelTemplateProperty, value); }
        }

        public static readonly DependencyProperty LabelStyleProperty =
            DependencyProperty.Register(nameof(LabelStyle), typeof(Style), typeof(LayoutItem), new FrameworkPropertyMetadata(default(Style), FrameworkPropertyMetadataOptions.None));

        public Style LabelStyle
        {
            get { return (Style)GetValue(LabelStyleProperty); }
            set { SetValue(LabelStyleProperty, value); }
        }

        public static readonly DependencyProperty LabelPositionProperty =
            DependencyProperty.Register(nameof(LabelPosition), typeof(LayoutItemLabelPosition), typeof(LayoutItem), new FrameworkPropertyMetadata(LayoutItemLabelPosition.Left, FrameworkPropertyMetadataOptions.None, OnLabelPositionChanged));

        public LayoutItemLabelPosition LabelPosition
        {
            get { return (LayoutItemLabelPosition)GetValue(LabelPositionProperty); }
            set { SetValue(LabelPositionProperty, value); }
        }

        static LayoutItem()
        {
            TemplateProperty.OverrideMetadata(typeof(LayoutItem), new FrameworkPropertyMetadata(Szablon(Dock.Left)));
        }

        private static void OnLabelPositionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((LayoutItem)d).Template = Szablon((LayoutItemLabelPosition)e.NewValue == LayoutItemLabelPosition.Top ? Dock.Top : Dock.Left);
        }

        /// <summary>A DockPanel with the label on the given side and the content filling the rest.</summary>
        private static ControlTemplate Szablon(Dock strona)
        {
            // Each label takes only its own width, so the labels of items stacked in a group do
            // not line up as DevExpress aligns them.
            FrameworkElementFactory panel = new FrameworkElementFactory(typeof(DockPanel));
            FrameworkElementFactory etykieta = new FrameworkElementFactory(typeof(ContentPresenter));
            etykieta.SetValue(DockPanel.DockProperty, strona);
            etykieta.SetValue(FrameworkElement.MarginProperty, strona == Dock.Top ? new Thickness(0, 0, 0, 2) : new Thickness(0, 0, 6, 0));
            etykieta.SetValue(FrameworkElement.VerticalAlignmentProperty, VerticalAlignment.Center);
            etykieta.SetBinding(ContentPresenter.ContentProperty, new Binding(nameof(Label)) { RelativeSource = RelativeSource.TemplatedParent });
            etykieta.SetBinding(ContentPresenter.ContentTemplateProperty, new Binding(nameof(LabelTemplate)) { RelativeSource = RelativeSource.TemplatedParent });
            etykieta.SetBinding(FrameworkElement.StyleProperty, new Binding(nameof(LabelStyle)) { RelativeSource = RelativeSource.TemplatedParent });
            FrameworkElementFactory zawartosc = new FrameworkElementFactory(typeof(ContentPresenter));
            panel.AppendChild(etykieta);
            panel.AppendChild(zawartosc);
            return new ControlTemplate(typeof(LayoutItem)) { VisualTree = panel };
        }
    }
}
