/*
 * Defines three enums: the kinds of document attribute, numbered 0–39, and two comparison modes,
 * equals or contains, one for Subiekt GT and one for WfMag with identical values. The attribute
 * kinds cover document numbers and text, category, flag, custom fields, totals, counts, item-level
 * data, and product-level data such as eight numbered product fields and dimensions. Most members
 * carry a Polish Description label readable through System.ComponentModel; Waluta (39) has none,
 * so code that reads the label finds no attribute for it.
 */
using System.ComponentModel;

namespace DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY.ENUMS
{
    public enum RodzajAtrybutuSubiektGt
    {
        [Description("Numer dokumentu")]
        NumerDokumentu = 0,
        [Description("Numer oryginalny")]
        NumerOryginalny = 1,
        [Description("Numer źródłowy")]
        NumerZrodlowy = 2,
        [Description("Numer końcowy")]
        NumerKoncowy = 3,
        [Description("Podtytuł")]
        Podtytul = 4,
        [Description("Stały tekst")]
        StalyTekst = 5,
        [Description("Kategoria")]
        Kategoria = 6,
        [Description("Flaga")]
        Flaga = 7,
        [Description("Pole własne")]
        PoleWlasne = 8,
        [Description("Wartość brutto dokumentu")]
        WartoscBruttoDokumentu = 9,
        [Description("Waga towarów")]
        WagaWszystkichTowarow = 10,
        [Description("Uwagi dokumentu")]
        Uwagi = 11,
        [Description("Liczba pozycji")]
        LiczbaPozycji = 12,
        [Description("Ilość towaru")]
        IloscTowaru = 13,
        [Description("Liczba całkowita")]
        LiczbaCalkowita = 14,
        [Description("Liczba rzeczywista")]
        LiczbaRzeczywista = 15,
        [Description("Pozycja - ilość")]
        PozycjaIlosc = 16,
        [Description("Towar - nazwa")]
        TowarNazwa = 17,
        [Description("Towar - opis")]
        TowarOpis = 18,
        [Description("Towar - uwagi")]
        TowarUwagi = 19,
        [Description("Towar - symbol")]
        TowarSymbol = 20,
        [Description("Pozycja - jm.")]
        PozycjaJm = 21,
        /// <summary>
        /// TowarPole1 to TowarPole8 take the values 22 to 29, so field n has the value 21 + n; for
        /// example, TowarPole5 = 26.
        /// </summary>
        [Description("Towar - pole 1")]
        TowarPole1 = 22,
        [Description("Towar - pole 2")]
        TowarPole2 = 23,
        [Description("Towar - pole 3")]
        TowarPole3 = 24,
        [Description("Towar - pole 4")]
        TowarPole4 = 25,
        [Description("Towar - pole 5")]
        TowarPole5 = 26,
        [Description("Towar - pole 6")]
        TowarPole6 = 27,
        [Description("Towar - pole 7")]
        TowarPole7 = 28,
        [Description("Towar - pole 8")]
        TowarPole8 = 29,
        [Description("Towar - objętość")]
        TowarObjetosc = 30,
        [Description("Towar - długość")]
        TowarDlugosc = 31,
        [Description("Towar - szerokość")]
        TowarSzerokosc = 32,
        [Description("Towar - wysokość")]
        TowarWysokosc = 33,
        [Description("Towar - masa")]
        TowarMasa = 34,
        [Description("Towar - pole własne")]
        TowarPoleWlasne = 35,
        [Description("Numer pełny dokumentu źródłowego")]
        NumerZrodlowyPelny = 36,
        [Description("NIP")]
        NIP = 37,
        [Description("Kwota pobrania")]
        KwotaPobrania = 38,
        Waluta = 39,
    }

    /// <summary>
    /// Its names and values match RodzajPorownaniaAtrybutuWfMag, so a cast between the two keeps
    /// the same member.
    /// </summary>
    public enum RodzajPorownaniaAtrybutuSubiektGt
    {
        RownaSie = 0, 
        Zawiera =1,
    }
    public enum RodzajPorownaniaAtrybutuWfMag
    {
        RownaSie = 0, 
        Zawiera =1,
    }

}
