/*
 * Keeps a second set of cached notification args in the same form as EventArgsCache, for a
 * separate group of property names. No name appears in both classes, so each cached name is found
 * in exactly one of them. Each instance is built once when the class is first used, and its
 * literal must match the property's name exactly because nothing checks it.
 */
using System.ComponentModel;

namespace DorvaTor.Model
{
    /// <summary>
    /// Shared PropertyChangedEventArgs, one per notified property name, so a notification does not
    /// allocate new event args each time. The field name is the property name.
    /// </summary>
    internal static class JakaWlasnoscZ
    {
        /// <summary>
        /// The fields are in ordinal alphabetical order. The order is only for reading, since no
        /// initializer depends on another.
        /// </summary>
        public static readonly PropertyChangedEventArgs DodajNrPelnyDoRef = new PropertyChangedEventArgs("DodajNrPelnyDoRef");
        public static readonly PropertyChangedEventArgs DodajNrPelnyDoUwag = new PropertyChangedEventArgs("DodajNrPelnyDoUwag");
        public static readonly PropertyChangedEventArgs DodajNrZewnetrznyDoRef = new PropertyChangedEventArgs("DodajNrZewnetrznyDoRef");
        public static readonly PropertyChangedEventArgs DodajNrZewnetrznyDoUwag = new PropertyChangedEventArgs("DodajNrZewnetrznyDoUwag");
        /// <summary>
        /// The DodajNr names sort before the DodajNumer names because r precedes u. Names that
        /// share a long prefix are still separate notifications.
        /// </summary>
        public static readonly PropertyChangedEventArgs DodajNumerZewnetrznyDoOpisuZawartosci = new PropertyChangedEventArgs("DodajNumerZewnetrznyDoOpisuZawartosci");
        public static readonly PropertyChangedEventArgs DodajNumerZleceniaDoOpisuZawartosci = new PropertyChangedEventArgs("DodajNumerZleceniaDoOpisuZawartosci");
        public static readonly PropertyChangedEventArgs DomyslnaDlugosc = new PropertyChangedEventArgs("DomyslnaDlugosc");
        public static readonly PropertyChangedEventArgs DomyslnaKwotaUbezpieczenia = new PropertyChangedEventArgs("DomyslnaKwotaUbezpieczenia");
        public static readonly PropertyChangedEventArgs DomyslnaSzerokosc = new PropertyChangedEventArgs("DomyslnaSzerokosc");
        /// <summary>
        /// DomyslnaWaga and DomyslnaWagaPaczki are distinct names, so a change raised for one is
        /// not reported for the other.
        /// </summary>
        public static readonly PropertyChangedEventArgs DomyslnaWaga = new PropertyChangedEventArgs("DomyslnaWaga");
        public static readonly PropertyChangedEventArgs DomyslnaWagaPaczki = new PropertyChangedEventArgs("DomyslnaWagaPaczki");
        public static readonly PropertyChangedEventArgs DomyslnaWalutaPobrania = new PropertyChangedEventArgs("DomyslnaWalutaPobrania");
        public static readonly PropertyChangedEventArgs DomyslnaWysokosc = new PropertyChangedEventArgs("DomyslnaWysokosc");
        public static readonly PropertyChangedEventArgs DomyslneMpk = new PropertyChangedEventArgs("DomyslneMpk");
        public static readonly PropertyChangedEventArgs DomyslneUbezpieczenie = new PropertyChangedEventArgs("DomyslneUbezpieczenie");
        public static readonly PropertyChangedEventArgs DomyslnyNiestandard = new PropertyChangedEventArgs("DomyslnyNiestandard");
        public static readonly PropertyChangedEventArgs DomyslnyRodzajPaczki = new PropertyChangedEventArgs("DomyslnyRodzajPaczki");
        public static readonly PropertyChangedEventArgs DomyslnySerwis = new PropertyChangedEventArgs("DomyslnySerwis");
        public static readonly PropertyChangedEventArgs NumerRachunkuBankowego = new PropertyChangedEventArgs("NumerRachunkuBankowego");
        /// <summary>
        /// PropertyName is read-only, so this same instance can be raised by every object of every
        /// class that has this property.
        /// </summary>
        public static readonly PropertyChangedEventArgs PobierajWageZPozycji = new PropertyChangedEventArgs("PobierajWageZPozycji");
        public static readonly PropertyChangedEventArgs StalyOpisZawartosci = new PropertyChangedEventArgs("StalyOpisZawartosci");
        public static readonly PropertyChangedEventArgs UbezpieczenieZWartosci = new PropertyChangedEventArgs("UbezpieczenieZWartosci");
        public static readonly PropertyChangedEventArgs WagaZPozycji = new PropertyChangedEventArgs("WagaZPozycji");
        public static readonly PropertyChangedEventArgs WstawiajDomyslnaWage = new PropertyChangedEventArgs("WstawiajDomyslnaWage");
        /// <summary>
        /// The Zaznacz names from here to ZaznaczZwrotDokumentow come before the Zaznaczaj names
        /// because, in ordinal order, uppercase Z sorts before lowercase a.
        /// </summary>
        public static readonly PropertyChangedEventArgs ZaznaczDoreczenieWSobote = new PropertyChangedEventArgs("ZaznaczDoreczenieWSobote");
        public static readonly PropertyChangedEventArgs ZaznaczSerwisEmail = new PropertyChangedEventArgs("ZaznaczSerwisEmail");
        public static readonly PropertyChangedEventArgs ZaznaczSerwisSms = new PropertyChangedEventArgs("ZaznaczSerwisSms");
        public static readonly PropertyChangedEventArgs ZaznaczZwrotDokumentow = new PropertyChangedEventArgs("ZaznaczZwrotDokumentow");
        /// <summary>
        /// ZaznaczajDorDo10 precedes ZaznaczajDorDo12 by character order. A new name with a longer
        /// number would also sort by characters, not by numeric value.
        /// </summary>
        public static readonly PropertyChangedEventArgs ZaznaczajDorDo10 = new PropertyChangedEventArgs("ZaznaczajDorDo10");
        public static readonly PropertyChangedEventArgs ZaznaczajDorDo12 = new PropertyChangedEventArgs("ZaznaczajDorDo12");
        public static readonly PropertyChangedEventArgs ZaznaczajDostWSobote = new PropertyChangedEventArgs("ZaznaczajDostWSobote");
        public static readonly PropertyChangedEventArgs ZaznaczajSerwisWewnetrzny = new PropertyChangedEventArgs("ZaznaczajSerwisWewnetrzny");
        /// <summary>
        /// Readonly fields cannot be reassigned, so a new property gets its own field here rather
        /// than reusing an existing instance.
        /// </summary>
        public static readonly PropertyChangedEventArgs ZwiekszajUbezpieczenieDoWartosciPobrania = new PropertyChangedEventArgs("ZwiekszajUbezpieczenieDoWartosciPobrania");
    }
}
