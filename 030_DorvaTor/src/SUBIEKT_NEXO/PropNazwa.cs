/*
 * Caches PropertyChangedEventArgs instances, one per property name, so each PropertyChanged raise
 * can reuse a shared object. The static readonly fields are built once by the type initializer,
 * and the PropertyName of each object cannot change afterward. Several names here also appear in
 * PropertyNazwa or PropertyName as separate objects.
 */
using System.ComponentModel;

namespace DorvaTor.SUBIEKT_NEXO
{
    /// <summary>
    /// Gotowe argumenty zdarzenia PropertyChanged, po jednym na właściwość; nazwa pola jest nazwą
    /// właściwości (jak ArgumentyZmian w DorvaTor).
    /// </summary>
    internal static class PropNazwa
    {
        /// <summary>
        /// Three DodajNumerDokumentu names and three DodajNumerOryginalu names follow, each ending
        /// in Mpk, OpisuZawartosci or Referencji. Each is a distinct string, so raising one never
        /// covers another.
        /// </summary>
        public static readonly PropertyChangedEventArgs DodajNumerDokumentuDoMpk = new PropertyChangedEventArgs("DodajNumerDokumentuDoMpk");
        public static readonly PropertyChangedEventArgs DodajNumerDokumentuDoOpisuZawartosci = new PropertyChangedEventArgs("DodajNumerDokumentuDoOpisuZawartosci");
        public static readonly PropertyChangedEventArgs DodajNumerDokumentuDoReferencji = new PropertyChangedEventArgs("DodajNumerDokumentuDoReferencji");
        public static readonly PropertyChangedEventArgs DodajNumerOryginaluDoMpk = new PropertyChangedEventArgs("DodajNumerOryginaluDoMpk");
        public static readonly PropertyChangedEventArgs DodajNumerOryginaluDoOpisuZawartosci = new PropertyChangedEventArgs("DodajNumerOryginaluDoOpisuZawartosci");
        public static readonly PropertyChangedEventArgs DodajNumerOryginaluDoReferencji = new PropertyChangedEventArgs("DodajNumerOryginaluDoReferencji");
        /// <summary>
        /// DomyslnaDlugosc, DomyslnaSzerokosc and DomyslnaWysokosc are also defined in
        /// PropertyNazwa as separate instances with equal strings. A listener comparing
        /// PropertyName treats them alike, but a reference comparison between the two objects would
        /// fail.
        /// </summary>
        public static readonly PropertyChangedEventArgs DomyslnaDlugosc = new PropertyChangedEventArgs("DomyslnaDlugosc");
        public static readonly PropertyChangedEventArgs DomyslnaSzerokosc = new PropertyChangedEventArgs("DomyslnaSzerokosc");
        /// <summary>
        /// DomyslnaWaga here is a different string from DomyslnaWagaPaczki in PropertyName and
        /// PropertyNazwa. Names are compared whole, so one never stands in for the other.
        /// </summary>
        public static readonly PropertyChangedEventArgs DomyslnaWaga = new PropertyChangedEventArgs("DomyslnaWaga");
        public static readonly PropertyChangedEventArgs DomyslnaWysokosc = new PropertyChangedEventArgs("DomyslnaWysokosc");
        public static readonly PropertyChangedEventArgs DomyslneUbezpieczenie = new PropertyChangedEventArgs("DomyslneUbezpieczenie");
        public static readonly PropertyChangedEventArgs DomyslnyNumerDomu = new PropertyChangedEventArgs("DomyslnyNumerDomu");
        public static readonly PropertyChangedEventArgs DomyslnyTypPaczki = new PropertyChangedEventArgs("DomyslnyTypPaczki");
        public static readonly PropertyChangedEventArgs KoniecZakresuOdbioru = new PropertyChangedEventArgs("KoniecZakresuOdbioru");
        /// <summary>
        /// Eight NumerParcelShop names follow in ordinal order, which places ZPolaWlasnego2 and
        /// ZPolaWlasnego2Pola before ZPolaWlasnegoPola because a digit sorts before a letter.
        /// </summary>
        public static readonly PropertyChangedEventArgs NumerParcelShopZNazwyOdbiorcy = new PropertyChangedEventArgs("NumerParcelShopZNazwyOdbiorcy");
        public static readonly PropertyChangedEventArgs NumerParcelShopZNazwyOdbiorcyRegex = new PropertyChangedEventArgs("NumerParcelShopZNazwyOdbiorcyRegex");
        public static readonly PropertyChangedEventArgs NumerParcelShopZPolaWlasnego = new PropertyChangedEventArgs("NumerParcelShopZPolaWlasnego");
        public static readonly PropertyChangedEventArgs NumerParcelShopZPolaWlasnego2 = new PropertyChangedEventArgs("NumerParcelShopZPolaWlasnego2");
        public static readonly PropertyChangedEventArgs NumerParcelShopZPolaWlasnego2Pola = new PropertyChangedEventArgs("NumerParcelShopZPolaWlasnego2Pola");
        public static readonly PropertyChangedEventArgs NumerParcelShopZPolaWlasnegoPola = new PropertyChangedEventArgs("NumerParcelShopZPolaWlasnegoPola");
        public static readonly PropertyChangedEventArgs NumerParcelShopZUwag = new PropertyChangedEventArgs("NumerParcelShopZUwag");
        public static readonly PropertyChangedEventArgs NumerParcelShopZUwagRegex = new PropertyChangedEventArgs("NumerParcelShopZUwagRegex");
        public static readonly PropertyChangedEventArgs PoczatekZakresuOdbioru = new PropertyChangedEventArgs("PoczatekZakresuOdbioru");
        public static readonly PropertyChangedEventArgs Preawizacja = new PropertyChangedEventArgs("Preawizacja");
        public static readonly PropertyChangedEventArgs StalaKwotaUbezpieczenia = new PropertyChangedEventArgs("StalaKwotaUbezpieczenia");
        public static readonly PropertyChangedEventArgs StalyMpk = new PropertyChangedEventArgs("StalyMpk");
        /// <summary>
        /// StalyOpisZawartosci also exists in PropertyName. Editing the literal in one class does
        /// not change the other, so the two can drift apart.
        /// </summary>
        public static readonly PropertyChangedEventArgs StalyOpisZawartosci = new PropertyChangedEventArgs("StalyOpisZawartosci");
        public static readonly PropertyChangedEventArgs UbezpieczenieZWartosciDokumentu = new PropertyChangedEventArgs("UbezpieczenieZWartosciDokumentu");
        public static readonly PropertyChangedEventArgs UsuwajWartoscZNazwy = new PropertyChangedEventArgs("UsuwajWartoscZNazwy");
        public static readonly PropertyChangedEventArgs WagaZDokumentu = new PropertyChangedEventArgs("WagaZDokumentu");
        public static readonly PropertyChangedEventArgs WartoscDoUsunieciaZNazwyRegex = new PropertyChangedEventArgs("WartoscDoUsunieciaZNazwyRegex");
        /// <summary>
        /// Each literal must equal its property's name exactly. With no nameof link, a mismatch
        /// compiles, but listeners matching by name never react.
        /// </summary>
        public static readonly PropertyChangedEventArgs WstawiajWageDomyslna = new PropertyChangedEventArgs("WstawiajWageDomyslna");
    }
}
