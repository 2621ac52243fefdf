/*
 * Provides shared argument objects for a group of names, several of which come with a companion
 * ending in Regex, such as Dlugosc and DlugoscRegex. Each object is built once when the class is
 * first used and reused for every notification with that name.
 */
using System.ComponentModel;

namespace DorvaTor.Model
{
    /// <summary>
    /// Shared PropertyChangedEventArgs, one per notified property name, so a notification does not
    /// allocate new event args each time. The field name is the property name.
    /// </summary>
    internal static class PropertyChangedEventArgsZNazwaWlasciwosci
    {
        /// <summary>
        /// The fields follow ordinal order, so a value name and its Regex companion sit next to
        /// each other.
        /// </summary>
        public static readonly PropertyChangedEventArgs AutoryzacjaWindows = new PropertyChangedEventArgs("AutoryzacjaWindows");
        public static readonly PropertyChangedEventArgs CzyNiestandard = new PropertyChangedEventArgs("CzyNiestandard");
        public static readonly PropertyChangedEventArgs Dlugosc = new PropertyChangedEventArgs("Dlugosc");
        /// <summary>
        /// DlugoscRegex is a name of its own; a change to Dlugosc does not announce it, so code
        /// that needs both refreshed has to raise both.
        /// </summary>
        public static readonly PropertyChangedEventArgs DlugoscRegex = new PropertyChangedEventArgs("DlugoscRegex");
        public static readonly PropertyChangedEventArgs Haslo = new PropertyChangedEventArgs("Haslo");
        public static readonly PropertyChangedEventArgs Kultura = new PropertyChangedEventArgs("Kultura");
        public static readonly PropertyChangedEventArgs Liczba = new PropertyChangedEventArgs("Liczba");
        public static readonly PropertyChangedEventArgs LiczbaRegex = new PropertyChangedEventArgs("LiczbaRegex");
        public static readonly PropertyChangedEventArgs NazwaBazy = new PropertyChangedEventArgs("NazwaBazy");
        public static readonly PropertyChangedEventArgs NiestandardRegex = new PropertyChangedEventArgs("NiestandardRegex");
        public static readonly PropertyChangedEventArgs Rodzaj = new PropertyChangedEventArgs("Rodzaj");
        public static readonly PropertyChangedEventArgs RodzajRegex = new PropertyChangedEventArgs("RodzajRegex");
        public static readonly PropertyChangedEventArgs Separator = new PropertyChangedEventArgs("Separator");
        public static readonly PropertyChangedEventArgs Serwer = new PropertyChangedEventArgs("Serwer");
        /// <summary>
        /// CzyNiestandard, NiestandardRegex and SymbolNiestandardu are three separate names, each
        /// needing its own notification.
        /// </summary>
        public static readonly PropertyChangedEventArgs SymbolNiestandardu = new PropertyChangedEventArgs("SymbolNiestandardu");
        public static readonly PropertyChangedEventArgs Szerokosc = new PropertyChangedEventArgs("Szerokosc");
        public static readonly PropertyChangedEventArgs SzerokoscRegex = new PropertyChangedEventArgs("SzerokoscRegex");
        public static readonly PropertyChangedEventArgs Uzytkownik = new PropertyChangedEventArgs("Uzytkownik");
        public static readonly PropertyChangedEventArgs WagaPojedynczej = new PropertyChangedEventArgs("WagaPojedynczej");
        public static readonly PropertyChangedEventArgs WagaRegex = new PropertyChangedEventArgs("WagaRegex");
        public static readonly PropertyChangedEventArgs Wysokosc = new PropertyChangedEventArgs("Wysokosc");
        public static readonly PropertyChangedEventArgs WysokoscRegex = new PropertyChangedEventArgs("WysokoscRegex");
        /// <summary>
        /// Only the S of Sql is capitalised; a listener comparing ordinally would not match
        /// "ZapytanieSQL".
        /// </summary>
        public static readonly PropertyChangedEventArgs ZapytanieSql = new PropertyChangedEventArgs("ZapytanieSql");
    }
}
