// Stand-in for the Windows Community Toolkit's WPF WebView (not served by NuGet), built on WPF's WebBrowser.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Windows.Controls;
using Microsoft.Toolkit.Win32.UI.Controls.Interop.WinRT;

namespace Microsoft.Toolkit.Wpf.UI.Controls
{
    /// <summary>
    /// A web page view: shows WPF's WebBrowser, reports each navigation before it starts
    /// (NavigationStarting, which may cancel it) and when it is done (NavigationCompleted).
    /// </summary>
    public class WebView : ContentControl
    {
        private readonly WebBrowser _przegladarka = new WebBrowser();

        public WebView()
        {
            Content = _przegladarka;
            _przegladarka.Navigating += (s, e) =>
            {
                var argumenty = new WebViewControlNavigationStartingEventArgs(e.Uri);
                NavigationStarting?.Invoke(this, argumenty);
                e.Cancel = argumenty.Cancel;
            };
            _przegladarka.LoadCompleted += (s, e) => NavigationCompleted?.Invoke(this, new WebViewControlNavigationCompletedEventArgs(e.Uri, true));
        }

        public event EventHandler<WebViewControlNavigationStartingEventArgs> NavigationStarting;

        public event EventHandler<WebViewControlNavigationCompletedEventArgs> NavigationCompleted;

        public void Navigate(Uri source)
        {
            _przegladarka.Navigate(source);
        }

        /// <summary>Navigates with the given method, body (sent when not empty) and request headers.</summary>
        public void Navigate(Uri requestUri, HttpMethod httpMethod, string content = null, IEnumerable<KeyValuePair<string, string>> headers = null)
        {
            string naglowki = string.Concat((headers ?? Enumerable.Empty<KeyValuePair<string, string>>()).Select(h => h.Key + ": " + h.Value + "\r\n"));
            byte[] tresc = httpMethod != HttpMethod.Get && !string.IsNullOrEmpty(content) ? Encoding.UTF8.GetBytes(content) : null;
            _przegladarka.Navigate(requestUri, null, tresc, naglowki);
        }
    }
}
