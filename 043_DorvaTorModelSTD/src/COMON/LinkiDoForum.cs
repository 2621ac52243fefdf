/*
 * Central table of forum help-page addresses, one per carrier or topic, which other code reads
 * when it needs to send the user to a page that explains form errors or other problems. Several
 * carriers have no page of their own and fall back to the shared Podpowiedzi address. Some do this
 * through a property that rereads it on every access, others through a field copied from it once.
 * All members are static, so one set of values is shared by the whole process.
 */
namespace DorvaTor.ModelSTD.COMON
{
    public static class LinkiDoForum
    {
        /// <summary>
        /// Like the other expression-bodied aliases below, this is a get-only property that reads
        /// Podpowiedzi on each access. It therefore always follows the current value of that field,
        /// including any assignment made at run time.
        /// </summary>
        public static string PodpowiedziGlsHu => LinkiDoForum.Podpowiedzi;

        public static string PodpowiedziPostInt => LinkiDoForum.Podpowiedzi;

        public static string PodpowiedziCzechLogistic => LinkiDoForum.Podpowiedzi;

        /// <summary>
        /// These two are get-only properties that return a fixed literal, so unlike the fields that
        /// follow, other code cannot reassign them.
        /// </summary>
        public static string PodpowiedziPacketa => "https://forum.shiphelp.example/kurierzy/packeta-podpowiedzi-do-komunikatow-z-okna-edycji-listu/";

        public static string PodpowiedziApaczka => "https://forum.shiphelp.example/kurierzy/apaczka-podpowiedzi-do-komunikatow-z-okna-edycji-listu/";

        public static string PodpowiedziRaben => LinkiDoForum.Podpowiedzi;

        /// <summary>
        /// From here on most members are public, writable static fields rather than properties, so
        /// any code may replace an address and every later reader sees the new value.
        /// </summary>
        public static string PodpowiedziPoczta = "https://forum.shiphelp.example/poczta-polska/opisy-bledow-z-formularza/";

        public static string PodpowiedziDhl24 = "https://forum.shiphelp.example/kurierzy/dhl-24-bledy-na-formularzu/";

        public static string PodpowiedziDpd = "https://forum.shiphelp.example/kurierzy/dpd-podpowiedzi-do-komunikatow-z-okna-edycji-listu/";

        public static string PodpowiedziDsv = "https://forum.shiphelp.example/kurierzy/dsv-podpowiedzi-do-bledow-z-okna-edycji-listu/";

        public static string PodpowiedziFedex = "https://forum.shiphelp.example/kurierzy/fedex-podpowiedzi-do-komunikatow-z-okna-edycji-listu/";

        public static string PodpowiedziGeis = "https://forum.shiphelp.example/kurierzy/geis-podpowiedzi-do-komunikatow-przewoznika/";

        public static string PodpowiedziGlsPl = "https://forum.shiphelp.example/kurierzy/gls-podpowiedzi-do-komunikatow-przewoznika/";

        public static string PodpowiedziGlsCz = "https://forum.shiphelp.example/kurierzy/gls-cz-podpowiedzi-do-komunikatow-przewoznika/";

        public static string PodpowiedziGlsDe = "https://forum.shiphelp.example/kurierzy/gls-de-podpowieidzi-do-komunikatow-przewoznika/";

        public static string PodpowiedziInPostWebTrucker = "https://forum.shiphelp.example/kurierzy/inpost-kurier-web-trucker-podpowiedzi-do-komunikatow-bledu-na-formularzu/";

        public static string PodpowiedziInPostShipX = "https://forum.shiphelp.example/kurierzy/inpost-shipx-bledy-na-formularzu-listu/";

        public static string PodpowiedziPaczkomaty = "https://forum.shiphelp.example/kurierzy/paczkomaty24-odpowiedzi-do-komunikatow-z-okna-edycji/";

        public static string PodpowiedziPekaes = "https://forum.shiphelp.example/kurierzy/pekaes-podpowiedzi-do-komunikatow-z-okna-edycji-listu/";

        public static string PodpowiedziPolkurier = "https://forum.shiphelp.example/kurierzy/polkurier-podpowiedzi-do-komunikatow-w-w-oknie-edycji-listu/";

        public static string PodpowiedziPaczkaWRuchu = "https://forum.shiphelp.example/kurierzy/paczka-w-ruch-podpowiedzi-do-komunikatow-na-formularzu-listu/";

        public static string PodpowiedziSchenker = "https://forum.shiphelp.example/kurierzy/db-schenker-podpowiedzi-do-komunikatow-wyswietlanych-w-oknie-edycji/";

        public static string PodpowiedziSuus = "https://forum.shiphelp.example/kurierzy/suus-popdpowiedzi-do-komunikatow-przewoznika/";

        public static string PodpowiedziUps = "https://forum.shiphelp.example/kurierzy/ups-podpowiedzi-do-komunikatow-przewoznika/";

        /// <summary>
        /// Shared fallback page. It must stay declared above PodpowiedziPharmalink and
        /// PodpowiedziOlzaLogistic, because static field initializers run in textual order. If it
        /// were moved below them, those two would be initialized to null.
        /// </summary>
        public static string Podpowiedzi = "https://forum.shiphelp.example/kurierzy/podpowiedzi-do-komunikatow-z-okna-edycji-listu/";

        public static string PodpowiedziWysylamZAllegro = "https://forum.shiphelp.example/wysylam-z-allegro/podpowiedzi-do-komunikatow-z-okna-edycji-listu-735/";

        /// <summary>
        /// Unlike the property aliases, this field copies Podpowiedzi once when the class is
        /// initialized, so a later assignment to Podpowiedzi does not reach it.
        /// </summary>
        public static string PodpowiedziPharmalink = LinkiDoForum.Podpowiedzi;

        /// <summary>
        /// Link do tematu na forum wyjaśniającego PopUp z wyborem metody/usługi
        /// </summary>
        public static string WyborMetodyAllegro = "https://forum.shiphelp.example/wysylam-z-allegro/wybor-umowyuslugi-wysylam-z-allegro-od-v22-11-2/";

        /// <summary>
        /// Link do tematu na forum w którym opisane są podpowiedzi co robić valrelio wbudowana przegladarka nie wczytuje zawartości
        /// </summary>
        public static string WebView2NieWyswietla = "https://forum.shiphelp.example/ogolne/brak-zawartosci-w-oknie-wbudowanej-przegladarki/";

        public static string PodpowiedziDhlParcelShop = "https://forum.shiphelp.example/kurierzy/dhl-parcel-shop-podpowiedzi-do-komunikatow-przewoznika/";

        /// <summary>
        /// Same one-time copy of Podpowiedzi as PodpowiedziPharmalink, with the same dependence on
        /// declaration order.
        /// </summary>
        public static string PodpowiedziOlzaLogistic = LinkiDoForum.Podpowiedzi;

        public static string PodpowiedziWersjaBazy = "https://forum.shiphelp.example/wazne-informacje-i-ogloszenia/instalatory-przejsciowe/";
    }
}
