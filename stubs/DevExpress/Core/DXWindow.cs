// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Core), which NuGet does not serve.
using System.Windows;

namespace DevExpress.Xpf.Core
{
    /// <summary>A window; ShowMinimizeButton/ShowRestoreButton off make it a window that cannot be minimized (ResizeMode).</summary>
    public class DXWindow : Window
    {
        public static readonly DependencyProperty ShowMinimizeButtonProperty =
            DependencyProperty.Register(nameof(ShowMinimizeButton), typeof(bool), typeof(DXWindow), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.None, OnButtonsChanged));

        public bool ShowMinimizeButton
        {
            get { return (bool)GetValue(ShowMinimizeButtonProperty); }
            set { SetValue(ShowMinimizeButtonProperty, value); }
        }

        public static readonly DependencyProperty ShowRestoreButtonProperty =
            DependencyProperty.Register(nameof(ShowRestoreButton), typeof(bool), typeof(DXWindow), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.None, OnButtonsChanged));

        public bool ShowRestoreButton
        {
            get { return (bool)GetValue(ShowRestoreButtonProperty); }
            set { SetValue(ShowRestoreButtonProperty, value); }
        }

        private static void OnButtonsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DXWindow okno = (DXWindow)d;
            // Hiding only the minimize button sets CanResize, under which WPF still shows it, and
            // setting either property back to true leaves ResizeMode as it was; DevExpress hides
            // each title-bar button itself.
            if (!okno.ShowMinimizeButton && !okno.ShowRestoreButton)
                okno.ResizeMode = ResizeMode.NoResize;
            else if (!okno.ShowMinimizeButton)
                okno.ResizeMode = ResizeMode.CanResize;
        }
    }
}
