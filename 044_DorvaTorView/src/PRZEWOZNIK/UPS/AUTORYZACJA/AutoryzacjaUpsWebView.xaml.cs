/*
 * Hosts a WebView2 browser for carrier sign-in and catches the authorization code from the
 * redirect. The constructor prepares a cache folder and starts creating the browser environment.
 * The first navigation waits until the control is loaded and that startup task has finished. Every
 * navigation start is checked for the redirect address followed by "?code=". When it matches, the
 * code is cut out and the browser is sent to a logout address. Reaching the post-logout page
 * closes the hosting window, and the caller then reads KodAutoryzacji. An address box and button
 * let the user navigate by hand.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interactivity;
using DorvaTor.Model.COMON;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.Wpf;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.View.COMMON.BLEDY;
using DorvaTor.View.COMMON.HELPERS;

namespace DorvaTor.View.PRZEWOZNIK.UPS.AUTORYZACJA
{
    /// <summary>
    /// Interaction logic for AutoryzacjaUpsWebView.xaml
    /// </summary>
    public partial class AutoryzacjaUpsWebView : UserControl
    {
        /// <summary>
        /// This is the redirect prefix that WebBrowserOnNavigationStarting watches for. It comes
        /// from the caller and must match the redirect_uri in the start address.
        /// </summary>
        readonly string _redirectUrl;
        readonly string _baseUrl;
        /// <summary>
        /// The startup task is kept so WvLoaded can await it before the first navigation.
        /// </summary>
        readonly Task _inicjalizacjaPrzegladarki;
        private const string WYLOGUJ = "https://www.ups.com/lasso/logout?returnto=https%3A%2F%2Fwww.ups.com%2Fus%2Fen%2FHome.page";  // adres spod ktorego nastepuje wylogowanie
        private const string WYLOGOWANO = "https://www.ups.com/us/en/Home.page"; // adres po wylogowaniu
        /// <summary>
        /// Creates the WebView2 environment asynchronously so the browser uses the application's
        /// cache folder; failures are only logged, and navigation then falls back to setting
        /// Source.
        /// </summary>
        public AutoryzacjaUpsWebView(string url, string redirectUrl)
        {
            InitializeComponent();
            string katalogCache = Serializacja.GetKatalogAplikacji(MiejsceZapisu.Przegladarka);
            var katalogCacheDir = new DirectoryInfo(katalogCache);
            if (!katalogCacheDir.Exists)
            {
                katalogCacheDir.Create();
            }

            // The task is started before the event handlers are attached. Only WvLoaded awaits it,
            // so the constructor itself does not block.
            _inicjalizacjaPrzegladarki = InicjujPrzegladarkeAsync(katalogCache);

            _redirectUrl = redirectUrl;
            Przegladarka.NavigationStarting += WebBrowserOnNavigationStarting;
            Przegladarka.NavigationCompleted += WebBrowserOnNavigationCompleted;

            Przegladarka.Loaded += WvLoaded;
            TxtUrl.Text = url;
            _baseUrl = url;
            
            CzyPierwszeNavigating = true;
        }

        private void WebBrowserOnNavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            // If the sender is not a WebView2, src is null and the address box is cleared.
            string src = (sender as WebView2)?.Source.OriginalString;
            TxtUrl.Text = src ?? string.Empty;
        }

        private void WebBrowserOnNavigationStarting(object sender, CoreWebView2NavigationStartingEventArgs e)
        {
            // The address box shows every navigation, including the logout hops.
            TxtUrl.Text = e.Uri;
                var navigacjaDo = e.Uri;
                // The sign-in succeeded once the browser heads to the redirect address with a
                // code; the code is that address with the prefix and everything from "&scope=" removed.
                string czescUdanejAutoryzacji = _redirectUrl + "?code=";
                if (navigacjaDo.Contains(czescUdanejAutoryzacji))
                {
                    KodAutoryzacji = navigacjaDo.Replace(czescUdanejAutoryzacji, "");
                    int indeksScope = KodAutoryzacji.IndexOf("&scope=", StringComparison.Ordinal);
                    if (indeksScope >= 0)
                    {
                        KodAutoryzacji = KodAutoryzacji.Substring(0, indeksScope);
                    }
                    if (!string.IsNullOrWhiteSpace(KodAutoryzacji))
                    {
                        // If the extracted code is blank, no logout happens and the window stays
                        // open.
                        Przegladarka.CoreWebView2.Navigate(WYLOGUJ); // wylogowanie sie z kontem przewoźnika na czas połaczenia, miedzy innymi żeby nie było proponowane hasło do przeglądarki
                    }

                }
                else if (navigacjaDo == WYLOGOWANO)
                {
                    // The window closes only when the address equals WYLOGOWANO exactly. Any other
                    // landing page after logout leaves it open.
                    Zamknij();

                }
        }

        private async void WvLoaded(object sender, RoutedEventArgs e)
        {
            // If initialization failed, the error was already logged, so this await still
            // completes and navigation falls back to Source.
            await _inicjalizacjaPrzegladarki;
            NawigujDo(_baseUrl);
        }

        private async Task InicjujPrzegladarkeAsync(string katalogCache)
        {
            try
            {
                CoreWebView2Environment cwv2Environment = await CoreWebView2Environment.CreateAsync(null, katalogCache, null);
                // The returned task is not awaited, so the outer task can finish while
                // CoreWebView2 is still null. NawigujDo covers that case by setting Source
                // instead.
                Przegladarka.EnsureCoreWebView2Async(cwv2Environment);
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
            }
        }

        public string KodAutoryzacji { get; private set; }
        public string Url { get; set; }
        public bool CzyPierwszeNavigating { get; set; }

        private void Zamknij()
        {
            // This walks up the visual tree to the first Window, which is the dialog that
            // AutoryzacjaUpsPrzezPrzegladarke opened. If there is none, nothing closes.
            var window = DependencyObjectHelper.GetSelfAndAncestors(this.VisualParent).OfType<Window>().FirstOrDefault();
            if (window != null)
            {
                window.Close();
            }
        }

        private void ButtonBase_OnClick(object sender, RoutedEventArgs e)
        {
            // Navigates to whatever the user typed in the address box.
            NawigujDo(TxtUrl.Text);
        }

        private void NawigujDo(string urlString)
        {
            try
            {
                if (Przegladarka.CoreWebView2 != null)
                {
                    Przegladarka.CoreWebView2.Navigate(urlString);
                }
                else
                {
                    // new Uri throws on relative or malformed text. That exception is caught below
                    // and shown to the user.
                    Przegladarka.Source = new Uri(urlString);
                }
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                // The helper turns the exception into a descriptive message, which is appended to
                // the failing address in the shown error.
                KomunikatZOpisemException komunikat = KomunikatWebView2Helper.Get(ex);
                WyswietlenieBleduService.Wyswietl(new Exception($"Wystąpił błąd podczas nawigacji do strony: {urlString}" +
                                                                $"{Environment.NewLine}{komunikat}", ex));
            }
        }

        private void HyperlinkNieWyswietla_OnClick(object sender, RoutedEventArgs e)
        {
            // Passes null so the helper builds its general explanation without a specific
            // exception.
            WyswietlenieBleduService.Wyswietl(KomunikatWebView2Helper.Get(null));
        }


    }
}
