// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Docking), which NuGet does not serve.
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Core;

namespace DevExpress.Xpf.Docking
{
    /// <summary>Holds a layout of dock panels (its child, a LayoutGroup).</summary>
    public class DockLayoutManager : Decorator
    {
        public static readonly DependencyProperty FloatingModeProperty =
            DependencyProperty.Register(nameof(FloatingMode), typeof(FloatingMode), typeof(DockLayoutManager), new FrameworkPropertyMetadata(FloatingMode.Window, FrameworkPropertyMetadataOptions.None));

        public FloatingMode FloatingMode
        {
            get { return (FloatingMode)GetValue(FloatingModeProperty); }
            set { SetValue(FloatingModeProperty, value); }
        }
    }
}
