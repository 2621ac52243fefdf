// Stand-in for the Windows Community Toolkit's WPF WebView (not served by NuGet).
using System;

namespace Microsoft.Toolkit.Win32.UI.Controls.Interop.WinRT
{
    /// <summary>A navigation that has ended: its address and whether the page loaded.</summary>
    public sealed class WebViewControlNavigationCompletedEventArgs : EventArgs
    {
        internal WebViewControlNavigationCompletedEventArgs(Uri uri, bool isSuccess)
        {
            Uri = uri;
            IsSuccess = isSuccess;
        }

        public Uri Uri { get; }

        public bool IsSuccess { get; }
    }
}
