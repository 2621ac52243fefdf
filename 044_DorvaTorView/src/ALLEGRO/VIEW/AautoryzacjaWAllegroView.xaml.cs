/*
 * Hosts an embedded browser for an authorization flow: it opens the given start address, watches
 * each navigation for the redirect address followed by ?code=, and stores the text after that
 * prefix as the authorization code. Once a code is captured, it tries to clear the browser's
 * authentication cache. If the page document is unavailable, it warns the user through the message
 * service instead, then navigates to the logout page. When the logout landing page finishes
 * loading, the window containing this view is closed, so the caller can read KodAutoryzacji after
 * the window closes.
 */
namespace DorvaTor.View.ALLEGRO.VIEW
{
    using System;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Interactivity;
    using DorvaTor.Model.INTERFEJSY;

    public partial class AautoryzacjaWAllegroView
    {
        /// <summary>
        /// Base of the address the login flow returns to; joined with ?code= it forms the prefix
        /// that marks a successful authorization.
        /// </summary>
        string _redirectUrl;
        IMessageBoxService _messageService;
        /// <summary>
        /// Logout is forced after a code is captured so that the next authorization does not reuse
        /// the current session; the second constant is the page logout lands on, and loading it
        /// closes the window.
        /// </summary>
        const string WYLOGUJ = "https://allegro.pl/logout.php";
        const string WYLOGOWANO = "https://allegro.pl/?logout=1";

        public AautoryzacjaWAllegroView(string url, string redirectUrl,IMessageBoxService messageService)
        {
            this.InitializeComponent();
            _redirectUrl = redirectUrl;
            _messageService = messageService;
            webBrowser.Navigating += this.ZmianaAdresu;
            webBrowser.LoadCompleted += this.ZaladowanoStrone;
            txtUrl.Text=url;
            webBrowser.Navigate(url);
        }

        private void ZaladowanoStrone(object sender, System.Windows.Navigation.NavigationEventArgs e)
        {
            var url = e.Uri.OriginalString;
            txtUrl.Text = url;
            // Exact string comparison, so the loaded address must match the constant character for
            // character, including its query text.
            if (url == WYLOGOWANO)
            {
                // Walks up from the visual parent to the first Window, which is the one that gets
                // closed.
                var w = this.VisualParent.GetSelfAndAncestors().FirstOrDefault(a => a is Window);
                ((Window)w).Close();
            }
        }

        public string KodAutoryzacji { get; private set; }
        public string Url { get; set; }

        public void NawigujDo(string url)
        {
            webBrowser.Navigate(url);
        }

        /// <summary>
        /// The navigation is never cancelled, so the redirect page still loads while the code is
        /// taken from its address.
        /// </summary>
        private void ZmianaAdresu(object a, System.Windows.Navigation.NavigatingCancelEventArgs e)
        {
            
            txtUrl.Text = e.Uri.OriginalString;
            var url = e.Uri.ToString();
            var urlKod = _redirectUrl + "?code=";
            if (url.Contains(urlKod))
            {
                // Removing the prefix leaves the code: with redirect R, a navigation to R?code=abc
                // sets the property to abc.
                this.KodAutoryzacji = url.Replace(urlKod, "");
                if (!string.IsNullOrWhiteSpace(KodAutoryzacji))
                {
                    // Late-bound access to the page document lets ExecCommand be called without a
                    // typed document reference.
                    dynamic doc = this.webBrowser.Document;
#pragma warning disable CS0618 // Type or member is obsolete
                    if (doc != null)
                    {
                        doc.ExecCommand("ClearAuthenticationCache", false);
                    }
                    else
                    {
                        _messageService.Show("Nie udało się usunąć ciasteczek z przeglądarki IE.\r\nJeżeli autoryzujesz kolejne konto, to najprawdopodobniej przeglądarka nie usunęła poprzednich ciasteczek.\r\nJeżeli chcesz autoryzować kolejne konto to musisz usunąć ciasteczka ręcznie:)\r\n1. Otwórz przeglądarkę Internet Explorer\r\n2. Kliknij w koło zębate\r\n3. Wybierz zakładkę Bezpieczeństwo\r\n4. Wybierz Usuń historię przeglądania.\r\n5. Tam proszę zaznaczyć cookie (i odznaczyć inne, aby nie usunęło historii i zapisanych haseł) \r\n6. Kliknij Usuń.", "Allegro - Usuwanie ciasteczek", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
                    }

                    // Runs whether the cache was cleared or the warning was shown.
                    webBrowser.Navigate(WYLOGUJ);
                }
            }

#pragma warning restore CS0618 // Type or member is obsolete
        }

        private void ButtonBase_OnClick(object sender, RoutedEventArgs e)
        {
            this.NawigujDo(txtUrl.Text);
        }
    }
}
