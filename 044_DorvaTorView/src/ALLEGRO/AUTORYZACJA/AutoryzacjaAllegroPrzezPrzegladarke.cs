/*
 * Builds an authorization address from the endpoint, the client id and the URL-encoded redirect
 * address, then gets an authorization code by showing a browser view in a modal window. PobierzKod
 * picks one of two views by CzyWindows10, which the caller sets beforehand. Before the second view
 * opens, a registry entry is written for the executable. A permission failure there is logged and
 * turned into a described exception. Both paths block on ShowDialog and then read KodAutoryzacji
 * from the view.
 */
using System;
using System.Security;
using System.Web;
using DevExpress.Xpf.Core;
using DorvaTor.Model.ALLEGRO.INTERFEJSY;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.View.ALLEGRO.VIEW;
using System.Windows;

namespace DorvaTor.View.ALLEGRO.AUTORYZACJA
{
    public class AutoryzacjaAllegroPrzezPrzegladarke : IAutoryzacjaAplikacjiWAlegro
    {
        #region fields
        private string _url;
        private string _redirectUrl;
        private IMessageBoxService _messageService;
        #endregion

        #region Konstruktor
        public AutoryzacjaAllegroPrzezPrzegladarke(string endpoint, string clientId, string redirectUlr, IMessageBoxService messageService)
        {
            // The encoded form is used only inside the query string, for example a/b becomes
            // a%2fb; the raw address is kept in _redirectUrl and passed to the views.
            string r = HttpUtility.UrlEncode(redirectUlr);
            _messageService = messageService;
            // The endpoint is joined as is, so it must already end with a slash for "authorize" to
            // form a path segment; clientId is inserted without encoding.
            _url = endpoint + "authorize?response_type=code&client_id=" + clientId + "&redirect_uri=" + r;
            _redirectUrl = redirectUlr;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Defaults to false, which selects the PobierzKodIE11 path unless the caller sets it
        /// before PobierzKod.
        /// </summary>
        public bool CzyWindows10 { set; get; }
        #endregion

        #region IAutoryzacjaAplikacjiWAlegro
        public string PobierzKod()
        {

            if (CzyWindows10) return PobierzKodWin10();
            return PobierzKodIE11();

        }

        #endregion
        #region Methods

        public string PobierzKodWin10()
        {
            AutoryzacjaAllegroWebView win = new AutoryzacjaAllegroWebView(_url, _redirectUrl, _messageService);
            DXWindow okno = new DXWindow
            {
                Content = win,
                Title = "Autoryzacja",
                WindowStartupLocation = WindowStartupLocation.CenterScreen,
                SizeToContent = SizeToContent.Manual
            };
            // ShowDialog blocks until the window closes, so the code is read only after the user
            // has finished in the view.
            okno.ShowDialog();
            return win.KodAutoryzacji;
        }
        public string PobierzKodIE11()
        {
            AautoryzacjaWAllegroView win;
            try
            {
                // The entry is written before the view is constructed; only SecurityException is
                // caught here, so other failures propagate unchanged.
                RejestrWindows.DodajWymuszenieWykorzystaniaIE11("DorvaTor.exe");
            }
            catch (SecurityException ex)
            {
                Loger.Instance.ZalogujBlad("Błąd uprawnień przy dodaowaniu wpisu do rejestru", ex);
                // Throwing here means the authorization window is never shown when the registry
                // cannot be written.
                throw KomunikatZOpisemExceptionFactory.BrakDostepuDoRejestru("Aby prawidłowo wyświetlić okno autoryzacji do Allegro.pl, potrzebujemy wstawić do rejestru informacje wymuszające użycie Internet Explorer 11" + Environment.NewLine + "Bez tego autoryzacja może się nie udać!", ex);
            }
            win = new AautoryzacjaWAllegroView(_url, _redirectUrl, _messageService);
            DXWindow okno = new DXWindow
            {
                Content = win,
                Title = "Autoryzacja",
                WindowStartupLocation = WindowStartupLocation.CenterScreen,
                SizeToContent = SizeToContent.Manual
            };
            okno.ShowDialog();
            return win.KodAutoryzacji;
        }
        #endregion
    }
}
