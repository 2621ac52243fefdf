/*
 * Lists the kinds of attribute value, each tagged with a Polish display label through
 * System.ComponentModel's DescriptionAttribute, which can be read by reflection.
 */
namespace DorvaTor.WFMAG.MODEL.ATRYBUTY.ENUMS
{
    using System.ComponentModel;

    public enum RodzajAtrybutuWfMag
    {
        [Description("Stały tekst")]
        StalyTekst,
        /// <summary>
        /// Giving LiczbaCalkowita the explicit value 2 leaves no member at 1. Each later member
        /// counts up from it, so LiczbaRzeczywista is 3 and NumerDokumentu is 4.
        /// </summary>
        [Description("Liczba całkowita")]
        LiczbaCalkowita = 2,
        [Description("Liczba rzeczywista")]
        LiczbaRzeczywista,
        [Description("Numer dokumentu")]
        NumerDokumentu,
        [Description("Wartość brutto dokumentu")]
        WartoscBruttoDokumentu,
        [Description("Kwota pozostała")]
        KwotaPozostala,
        [Description("Waluta dokumentu")]
        Waluta,
        [Description("Waga pozycji")]
        WagaPozycji,
        [Description("Uwagi dokumentu")]
        Uwagi,
        [Description("Nazwa operatora")]
        NazwaOperatoraPrzesylki,
        [Description("Numer zamówienia klienta")]
        NumerZamowieniaKlienta,
        [Description("Kod kreskowy")]
        KodKreskowy,
        /// <summary>
        /// The ten document fields run in order from PoleDokumentu1 at 13 to PoleDokumentu10 at 22.
        /// </summary>
        [Description("Pole 1")]
        PoleDokumentu1,
        [Description("Pole 2")]
        PoleDokumentu2,
        [Description("Pole 3")]
        PoleDokumentu3,
        [Description("Pole 4")]
        PoleDokumentu4,
        [Description("Pole 5")]
        PoleDokumentu5,
        [Description("Pole 6")]
        PoleDokumentu6,
        [Description("Pole 7")]
        PoleDokumentu7,
        [Description("Pole 8")]
        PoleDokumentu8,
        [Description("Pole 9")]
        PoleDokumentu9,
        [Description("Pole 10")]
        PoleDokumentu10,
        [Description("Forma dostawy")]
        FormaDostawy,
        [Description("Kod punktu odbioru adresu wysyłki")]
        KodPunktuOdbioruAdresuWysylki,
        [Description("Wartość brutto dokumentu (waluta)")]
        WartoscBruttoWalutaDokumentu,
        /// <summary>
        /// This is the last member, with value 26. Adding members here keeps all earlier numbers,
        /// while inserting or reordering above shifts every member that follows.
        /// </summary>
        [Description("Wartość brutto dokumentu (zal. od waluty)")]
        WartoscBruttoOdWaluty
    }
}
