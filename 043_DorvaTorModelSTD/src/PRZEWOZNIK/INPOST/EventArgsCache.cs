/*
 * Shared PropertyChanged arguments for InPost data, one read-only instance per property name,
 * created once. The names cover address parts (KodKraju to NumerLokalu), people (Nazwisko, Nick,
 * Email, Telefon) and shipment settings (Paczki, Pobranie, Uslugi). Any class in this assembly
 * whose property carries one of these names can raise its change from here.
 */
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.INPOST
{
    /// <summary>
    /// Gotowe argumenty zdarzenia PropertyChanged, po jednym na właściwość; nazwa pola jest nazwą
    /// właściwości.
    /// </summary>
    internal static class EventArgsCache
    {
        /// <summary>
        /// A string here must be the property's exact name, case included. Listeners get only this
        /// text, so a wrong entry announces a property that does not exist and leaves the real one
        /// unrefreshed.
        /// </summary>
        public static readonly PropertyChangedEventArgs CzyFirma = new PropertyChangedEventArgs("CzyFirma");
        public static readonly PropertyChangedEventArgs Email = new PropertyChangedEventArgs("Email");
        public static readonly PropertyChangedEventArgs FormatEtykiety = new PropertyChangedEventArgs("FormatEtykiety");
        public static readonly PropertyChangedEventArgs KodKraju = new PropertyChangedEventArgs("KodKraju");
        public static readonly PropertyChangedEventArgs KodPocztowy = new PropertyChangedEventArgs("KodPocztowy");
        public static readonly PropertyChangedEventArgs KwotaUbezpieczenia = new PropertyChangedEventArgs("KwotaUbezpieczenia");
        public static readonly PropertyChangedEventArgs LiczbaPaczek = new PropertyChangedEventArgs("LiczbaPaczek");
        public static readonly PropertyChangedEventArgs Miasto = new PropertyChangedEventArgs("Miasto");
        public static readonly PropertyChangedEventArgs Mpk = new PropertyChangedEventArgs("Mpk");
        public static readonly PropertyChangedEventArgs Nadawca = new PropertyChangedEventArgs("Nadawca");
        /// <summary>
        /// Nazwa, NazwaUlicy and Nazwisko are distinct names close in spelling, and each property
        /// must raise its own field. None of the names is empty, which by convention would mean
        /// every property changed.
        /// </summary>
        public static readonly PropertyChangedEventArgs Nazwa = new PropertyChangedEventArgs("Nazwa");
        public static readonly PropertyChangedEventArgs NazwaUlicy = new PropertyChangedEventArgs("NazwaUlicy");
        public static readonly PropertyChangedEventArgs Nazwisko = new PropertyChangedEventArgs("Nazwisko");
        public static readonly PropertyChangedEventArgs Nick = new PropertyChangedEventArgs("Nick");
        public static readonly PropertyChangedEventArgs NumerDomu = new PropertyChangedEventArgs("NumerDomu");
        public static readonly PropertyChangedEventArgs NumerLokalu = new PropertyChangedEventArgs("NumerLokalu");
        public static readonly PropertyChangedEventArgs NumerZewnetrzny = new PropertyChangedEventArgs("NumerZewnetrzny");
        public static readonly PropertyChangedEventArgs Odbiorca = new PropertyChangedEventArgs("Odbiorca");
        public static readonly PropertyChangedEventArgs OpisZawartosci = new PropertyChangedEventArgs("OpisZawartosci");
        public static readonly PropertyChangedEventArgs Paczki = new PropertyChangedEventArgs("Paczki");
        public static readonly PropertyChangedEventArgs Pobranie = new PropertyChangedEventArgs("Pobranie");
        public static readonly PropertyChangedEventArgs SerwisKurierski = new PropertyChangedEventArgs("SerwisKurierski");
        public static readonly PropertyChangedEventArgs Telefon = new PropertyChangedEventArgs("Telefon");
        /// <summary>
        /// Entries follow alphabetical order. A new property needs a field here spelled exactly as
        /// the property.
        /// </summary>
        public static readonly PropertyChangedEventArgs Uslugi = new PropertyChangedEventArgs("Uslugi");
    }
}
