/*
 * Obtains an Allegro OAuth authorization code through an embedded browser window. The constructor
 * builds the authorize URL from the endpoint, client id and encoded redirect address. PobierzKod
 * picks the WebView-based view or the Internet Explorer 11 based view according to CzyWindows10,
 * which must be set before the call. Each variant shows a modal DXWindow and, once it closes,
 * returns whatever code the view holds.
 */
using DorvaTor.ModelSTD.WYJATKI;
using System;
using System.Security;
using DorvaTor.Model.ALLEGRO.INTERFEJSY;
using DorvaTor.Model;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.View.ALLEGRO.VIEW;
using DorvaTor.Utils;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.LOGER;
using DevExpress.Xpf.Core;
using System.Windows;

namespace DorvaTor.View.ALLEGRO.AUTORYZACJA
{
    public class AutoryzacjaPrzezPrzegladarke : IAutoryzacjaAplikacjiWAlegro
    {
        private string _url;
        private string _redirectUrl;
        private IMessageBoxService _messageService;
        public AutoryzacjaPrzezPrzegladarke(string endpoint, string clientId, string redirectUlr, IMessageBoxService messageService)
        {
            // The redirect address is URL-encoded because it becomes a query-string value. The
            // unencoded form is kept separately and handed to the views.
            var url = System.Web.HttpUtility.UrlEncode(redirectUlr);
            this._messageService = messageService;
            // The endpoint is concatenated directly with "authorize", so it must end with a slash.
            _url = endpoint + "authorize?response_type=code&client_id=" + clientId + "&redirect_uri=" + url;
            _redirectUrl = redirectUlr;
        }
        /// <summary>
        /// Defaults to false, so the IE11 path is used unless a caller sets this.
        /// </summary>
        public bool CzyWindows10 { get; set; }
        public string PobierzKod()
        {
            if (CzyWindows10)
            {
                return PobierzKodWin10();
            }
            else
            {
                return PobierzKodIE11();
            }
        }

        public string PobierzKodWin10()
        {
            var vm = new AutoryzacjaAllegroWebView(_url, _redirectUrl, this._messageService);

            var window = new DXWindow()
            {
                Content = vm,
                Title = "Autoryzacja",
                WindowStartupLocation = WindowStartupLocation.CenterScreen,
                SizeToContent = SizeToContent.Manual,
            };
            // ShowDialog blocks until the window closes. Its result is ignored, and the code is
            // read whether or not the user finished authorizing.
            bool? result = window.ShowDialog();

            return vm.KodAutoryzacji;
        }


        public string PobierzKodIE11()
        {
            try
            {
                // The registry entry is written before the browser view is created. A
                // SecurityException is logged and rethrown as an access error that explains why
                // the entry is needed. Any other exception propagates unchanged.
                RejestrWindows.DodajWymuszenieWykorzystaniaIE11("DorvaTor.exe");
            }
            catch (SecurityException ex)
            {

                Loger.Instance.ZalogujBlad("Błąd uprawnień przy dodaowaniu wpisu do rejestru", ex);
                throw KomunikatZOpisemExceptionFactory.BrakDostepuDoRejestru(
                    "Aby prawidłowo wyświetlić okno autoryzacji do Allegro.pl, potrzebujemy wstawić do rejestru informacje wymuszające użycie Internet Explorer 11" +
                    Environment.NewLine + "Bez tego autoryzacja może się nie udać!", ex);
            }

            var vm = new AautoryzacjaWAllegroView(_url, _redirectUrl, this._messageService);
            var window = new DXWindow()
            {
                Content = vm,
                Title = "Autoryzacja",
                WindowStartupLocation = WindowStartupLocation.CenterScreen,
                SizeToContent = SizeToContent.Manual,
            };
            bool? result = window.ShowDialog();

            return vm.KodAutoryzacji;
        }
    }
}
