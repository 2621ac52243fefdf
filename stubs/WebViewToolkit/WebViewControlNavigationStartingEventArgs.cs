// Stand-in for the Windows Community Toolkit's WPF WebView (not served by NuGet).
using System;

namespace Microsoft.Toolkit.Win32.UI.Controls.Interop.WinRT
{
    /// <summary>A navigation about to start: its address; setting Cancel stops it.</summary>
    public sealed class WebViewControlNavigationStartingEventArgs : EventArgs
    {
        internal WebViewControlNavigationStartingEventArgs(Uri uri)
        {
            Uri = uri;
        }

        public Uri Uri { get; }

        public bool Cancel { get; set; }
    }
}
