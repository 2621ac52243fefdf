/*
 * Builds the OAuth authorize address from a base URL and opens it in a modal window hosting
 * AutoryzacjaUpsWebView. Once the user closes that window, it returns the authorization code the
 * control captured.
 */
using System.Windows;
using DevExpress.Xpf.Core;

namespace DorvaTor.View.PRZEWOZNIK.UPS.AUTORYZACJA
{
    public class AutoryzacjaUpsPrzezPrzegladarke
    {


        readonly string _url;
        
        public AutoryzacjaUpsPrzezPrzegladarke(string baseUrl)
        {
            string redirectUrl = System.Web.HttpUtility.UrlEncode("https://redirect.example/");
            _url = baseUrl + "/security/v1/oauth/authorize?client_id=YOUR_UPS_CLIENT_ID&redirect_uri=" + redirectUrl + "&response_type=code";
        }

        public string PobierzKod()
        {
            return PobierzKodWin10();
        }

        public string PobierzKodWin10()
        {
            // This redirect address must match the one encoded into _url, because the control
            // recognizes success by looking for this prefix followed by "?code=".
            var ww = new AutoryzacjaUpsWebView(_url, "https://redirect.example/");

            var okno = new DXWindow
            {
                Content = ww,
                Title = "Autoryzacja",
                WindowStartupLocation = WindowStartupLocation.CenterScreen,
                SizeToContent = SizeToContent.Manual
            };
            okno.ShowDialog();
            // This stays null unless a navigation to the redirect address carrying a code was seen
            // before the window closed.
            return ww.KodAutoryzacji;
        }


    }
}
