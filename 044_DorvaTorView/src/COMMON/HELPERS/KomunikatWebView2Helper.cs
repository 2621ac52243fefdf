/*
 * Builds a described exception telling the user that an extra runtime is needed for the embedded
 * browser. It carries a title, a forum link constant, four numbered install steps and the caught
 * exception as the inner one. The exception is returned rather than thrown, so the caller decides
 * when to throw it.
 */
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.WYJATKI;
using System;
using System.Collections.Generic;

namespace DorvaTor.View.COMMON.HELPERS
{
    public static class KomunikatWebView2Helper
    {
        public static KomunikatZOpisemException Get(Exception ex)
        {
            string tytul = "Do wyświetlania zawartości we wbudowanej przeglądarce wymagane jest zainstalowanie dodatkowego oprogramowania Microsoft: WebView2 Runtime";
            // The steps are shown in this order, ending with a restart of the program and a new
            // authorization attempt.
            var blad = new KomunikatZOpisemException(tytul, LinkiDoForum.WebView2NieWyswietla, new List<string>
            {
                "1. Przejdź na stronę firmy Microsoft: https://developer.microsoft.com/en-us/microsoft-edge/webview2/#download-section",
                "2. Pobierz instalator: Evergreen Bootstrapper",
                "3. Zainstaluj pobrane oprogramowanie",
                "4. Zrestartuj program DorvaTor i uruchom proces autoryzacji ponownie"
            }, ex);

            return blad;
        }
    }
}
