/*
 * Keeps one PropertyChangedEventArgs per property name for the other-carrier classes.
 * KontrahentInnegoPrzewoznika passes twelve of them to its NotifyPropertyChanged, and the
 * NotifyPropertyChanged of ListInnegoPrzewoznika forwards such a notice to OnPropertyChanged of
 * its base. PropertyName is read-only, so one instance can go to every handler of every object
 * without any of them altering it. The class is internal, so only this assembly uses these
 * notices.
 */
namespace DorvaTor.Model.PRZEWOZNIK.INNY_PRZEWOZNIK
{
    using System.ComponentModel;

    /// <summary>
    /// Shared change notices of the other-carrier shipment, its sender and its recipient, built
    /// once so setters do not allocate a new one on every change.
    /// </summary>
    internal static class ArgumentyZmianyWlasciwosci
    {
        /// <summary>
        /// Each notice takes its name from nameof of its own field, so the field must be named
        /// exactly like the property it reports. If a property is renamed without renaming its
        /// field here, listeners receive the old name and bindings by name miss the change.
        /// </summary>
        public static readonly PropertyChangedEventArgs CzyFirma = new PropertyChangedEventArgs(nameof(CzyFirma));
        /// <summary>
        /// Static readonly fields are built once, before first use. None depends on another, so an
        /// entry can be added anywhere in the list.
        /// </summary>
        public static readonly PropertyChangedEventArgs DataNadania = new PropertyChangedEventArgs(nameof(DataNadania));
        public static readonly PropertyChangedEventArgs Email = new PropertyChangedEventArgs(nameof(Email));
        public static readonly PropertyChangedEventArgs Imie = new PropertyChangedEventArgs(nameof(Imie));
        public static readonly PropertyChangedEventArgs KodKraju = new PropertyChangedEventArgs(nameof(KodKraju));
        public static readonly PropertyChangedEventArgs KodPocztowy = new PropertyChangedEventArgs(nameof(KodPocztowy));
        public static readonly PropertyChangedEventArgs KwotaPobrania = new PropertyChangedEventArgs(nameof(KwotaPobrania));
        public static readonly PropertyChangedEventArgs KwotaUbezpieczenia = new PropertyChangedEventArgs(nameof(KwotaUbezpieczenia));
        public static readonly PropertyChangedEventArgs Miasto = new PropertyChangedEventArgs(nameof(Miasto));
        public static readonly PropertyChangedEventArgs Nadawca = new PropertyChangedEventArgs(nameof(Nadawca));
        public static readonly PropertyChangedEventArgs NazwaFirmy = new PropertyChangedEventArgs(nameof(NazwaFirmy));
        public static readonly PropertyChangedEventArgs Nazwisko = new PropertyChangedEventArgs(nameof(Nazwisko));
        public static readonly PropertyChangedEventArgs Nip = new PropertyChangedEventArgs(nameof(Nip));
        public static readonly PropertyChangedEventArgs Numer = new PropertyChangedEventArgs(nameof(Numer));
        public static readonly PropertyChangedEventArgs NumerDomu = new PropertyChangedEventArgs(nameof(NumerDomu));
        public static readonly PropertyChangedEventArgs NumerLokalu = new PropertyChangedEventArgs(nameof(NumerLokalu));
        public static readonly PropertyChangedEventArgs NumerRachunkuBankowego = new PropertyChangedEventArgs(nameof(NumerRachunkuBankowego));
        public static readonly PropertyChangedEventArgs NumerZewnetrzny = new PropertyChangedEventArgs(nameof(NumerZewnetrzny));
        public static readonly PropertyChangedEventArgs Odbiorca = new PropertyChangedEventArgs(nameof(Odbiorca));
        public static readonly PropertyChangedEventArgs OpisZawartosci = new PropertyChangedEventArgs(nameof(OpisZawartosci));
        public static readonly PropertyChangedEventArgs Podpaczki = new PropertyChangedEventArgs(nameof(Podpaczki));
        public static readonly PropertyChangedEventArgs Przewoznik = new PropertyChangedEventArgs(nameof(Przewoznik));
        public static readonly PropertyChangedEventArgs RodzajPrzesylki = new PropertyChangedEventArgs(nameof(RodzajPrzesylki));
        public static readonly PropertyChangedEventArgs Telefon = new PropertyChangedEventArgs(nameof(Telefon));
        public static readonly PropertyChangedEventArgs Ulica = new PropertyChangedEventArgs(nameof(Ulica));
        public static readonly PropertyChangedEventArgs Uwagi = new PropertyChangedEventArgs(nameof(Uwagi));
    }
}
