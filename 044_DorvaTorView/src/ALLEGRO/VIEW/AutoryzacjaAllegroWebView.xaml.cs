/*
 * Runs the same authorization flow as the embedded-browser view, but on a WebView control.
 * Navigation to the start address waits until the control raises Loaded, and each
 * NavigationStarting is checked for the redirect-with-code prefix or for the logout landing page.
 * A captured code triggers navigation to logout, and the start of navigation to the landing page
 * closes the hosting window; no cache clearing is attempted here. The logout addresses are picked
 * once in the constructor by whether the start address contains the sandbox host.
 */
namespace DorvaTor.View.ALLEGRO.VIEW
{
    using System;
    using System.Linq;
    using System.Net.Http;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Interactivity;
    using Microsoft.Toolkit.Win32.UI.Controls.Interop.WinRT;
    using DorvaTor.Model.INTERFEJSY;

    public partial class AutoryzacjaAllegroWebView
    {
        string _redirectUrl;
        IMessageBoxService _messageService;
        string _baseUrl;
        /// <summary>
        /// Assigned only in the constructor, so both addresses follow the environment of the start
        /// address for the life of the view.
        /// </summary>
        readonly string WYLOGUJ;
        readonly string WYLOGOWANO;
        public AutoryzacjaAllegroWebView(string url, string redirectUrl,IMessageBoxService messageService)
        {
            this.InitializeComponent();
            _redirectUrl = redirectUrl;
            _messageService = messageService;
            webBrowser.NavigationStarting += this.VwNavigationStarting;
            webBrowser.NavigationCompleted += this.VwNavigationCompleted;
            webBrowser.Loaded += this.WvLoaded;
            txtUrl.Text = url;
            _baseUrl = url;

            if (url.Contains("allegro.pl.allegrosandbox.pl"))
            {
                WYLOGUJ = "https://allegro.pl.allegrosandbox.pl/logout.php";
                WYLOGOWANO = "https://allegro.pl.allegrosandbox.pl/?logout=1";
            }
            else
            {
                WYLOGUJ = "https://allegro.pl/logout.php";
                WYLOGOWANO = "https://allegro.pl/?logout=1";
            }

            CzyPierwszeNavigating = true;
        }

        private void WvLoaded(object sender, RoutedEventArgs e)
        {
            // Navigation starts here rather than in the constructor, so it begins once the control
            // has loaded; it is a GET with an empty body and no extra headers.
            webBrowser.Navigate(new Uri(_baseUrl), HttpMethod.Get, string.Empty, new System.Collections.Generic.Dictionary<string, string>());
        }

        public string KodAutoryzacji { get; private set; }
        public string Url { get; set; }

        public bool CzyPierwszeNavigating { get; set; }

        private void VwNavigationStarting(object sender, WebViewControlNavigationStartingEventArgs e)
        {
            {
                txtUrl.Text = e.Uri.OriginalString;
                var url = e.Uri.ToString();
                var urlKod = _redirectUrl + "?code=";
                if (url.Contains(urlKod))
                {

                    // Stripping the prefix leaves the code: with redirect R, R?code=xyz yields
                    // xyz. A blank result still sets the property but skips the logout.
                    this.KodAutoryzacji = url.Replace(urlKod, "");

                    if (!string.IsNullOrWhiteSpace(KodAutoryzacji))
                    {
                        webBrowser.Navigate(new Uri(WYLOGUJ));
                    }
                }
                else if (url == WYLOGOWANO)
                {
                    // Checked when navigation starts, not after it completes, so the window closes
                    // before the landing page loads.
                    Zamknij();
                }
            }
        }

        private void VwNavigationCompleted(object sender, WebViewControlNavigationCompletedEventArgs e)
        {
            var url = e.Uri.OriginalString;
            this.txtUrl.Text = url;
        }
        private void Zamknij()
        {
            var w = this.VisualParent.GetSelfAndAncestors().FirstOrDefault(a => a is Window);
            ((Window)w).Close();
        }

        private void ButtonBase_OnClick(object sender, RoutedEventArgs e)
        {
            // new Uri throws on relative or malformed text, so the box must hold an absolute
            // address.
            webBrowser.Navigate(new Uri(txtUrl.Text));
        }
    }
}
