/*
 * Holds one ready PropertyChangedEventArgs per property name. Each is built once, when the class
 * is first used, and then passed to every PropertyChanged raise for that name. PropertyName is
 * read-only, so one instance can go to any number of handlers without being changed.
 */
using System.ComponentModel;

namespace DorvaTor.Model.Etykietator.PARAMETRY
{
    /// <summary>
    /// Shared PropertyChangedEventArgs, one per notified property name, so a notification does not
    /// allocate new event args each time. The field name is the property name.
    /// </summary>
    internal static class Czesci
    {
        /// <summary>
        /// A listener that filters notifications compares its property name with PropertyName. The
        /// string here must therefore match the property's name exactly, letter case included, or
        /// that listener misses the change.
        /// </summary>
        public static readonly PropertyChangedEventArgs Dlugosc = new PropertyChangedEventArgs("Dlugosc");
        public static readonly PropertyChangedEventArgs EAN = new PropertyChangedEventArgs("EAN");
        public static readonly PropertyChangedEventArgs Id = new PropertyChangedEventArgs("Id");
        public static readonly PropertyChangedEventArgs Ilosc = new PropertyChangedEventArgs("Ilosc");
        public static readonly PropertyChangedEventArgs JednostkaMiary = new PropertyChangedEventArgs("JednostkaMiary");
        public static readonly PropertyChangedEventArgs Liczba = new PropertyChangedEventArgs("Liczba");
        public static readonly PropertyChangedEventArgs Mapowania = new PropertyChangedEventArgs("Mapowania");
        /// <summary>
        /// MapowaniaV2 is a different name from Mapowania, so raising one does not notify listeners
        /// of the other.
        /// </summary>
        public static readonly PropertyChangedEventArgs MapowaniaV2 = new PropertyChangedEventArgs("MapowaniaV2");
        public static readonly PropertyChangedEventArgs Nazwa = new PropertyChangedEventArgs("Nazwa");
        public static readonly PropertyChangedEventArgs Opis = new PropertyChangedEventArgs("Opis");
        public static readonly PropertyChangedEventArgs Rodzaj = new PropertyChangedEventArgs("Rodzaj");
        public static readonly PropertyChangedEventArgs RodzajZeSlownika = new PropertyChangedEventArgs("RodzajZeSlownika");
        public static readonly PropertyChangedEventArgs Symbol = new PropertyChangedEventArgs("Symbol");
        public static readonly PropertyChangedEventArgs Szerokosc = new PropertyChangedEventArgs("Szerokosc");
        public static readonly PropertyChangedEventArgs Waga = new PropertyChangedEventArgs("Waga");
        public static readonly PropertyChangedEventArgs Wlacz = new PropertyChangedEventArgs("Wlacz");
        public static readonly PropertyChangedEventArgs Wysokosc = new PropertyChangedEventArgs("Wysokosc");
    }
}
