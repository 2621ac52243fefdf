// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Core), which NuGet does not serve.
using System.Windows;

namespace DevExpress.Xpf.Core
{
    /// <summary>Message boxes: shown as the system message box, over the window of the owner element when one is given.</summary>
    public static class DXMessageBox
    {
        public static MessageBoxResult Show(string messageBoxText)
        {
            return MessageBox.Show(messageBoxText);
        }

        public static MessageBoxResult Show(string messageBoxText, string caption)
        {
            return MessageBox.Show(messageBoxText, caption);
        }

        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button)
        {
            return MessageBox.Show(messageBoxText, caption, button);
        }

        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon)
        {
            return MessageBox.Show(messageBoxText, caption, button, icon);
        }

        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon, MessageBoxResult defaultResult)
        {
            return MessageBox.Show(messageBoxText, caption, button, icon, defaultResult);
        }

        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon, MessageBoxResult defaultResult, MessageBoxOptions options)
        {
            return MessageBox.Show(messageBoxText, caption, button, icon, defaultResult, options);
        }

        /// <summary>
        /// desiredFloatingMode is ignored, and the box is always the system message box over the
        /// owner's window, whereas DevExpress shows its own themed message box, placed as the
        /// floating mode asks.
        /// </summary>
        public static MessageBoxResult Show(FrameworkElement owner, string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon, MessageBoxResult defaultResult, MessageBoxOptions options, FloatingMode desiredFloatingMode)
        {
            Window okno = owner != null ? Window.GetWindow(owner) : null;
            return okno != null
                ? MessageBox.Show(okno, messageBoxText, caption, button, icon, defaultResult, options)
                : MessageBox.Show(messageBoxText, caption, button, icon, defaultResult, options);
        }
    }
}
