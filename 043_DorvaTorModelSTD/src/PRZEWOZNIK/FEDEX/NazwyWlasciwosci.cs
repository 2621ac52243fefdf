/*
 * Shared PropertyChanged arguments for FedEx shipment properties, one instance per name, so
 * setters raise changes without allocating new arguments. The fields are kept in alphabetical
 * order.
 */
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX
{
    /// <summary>
    /// Gotowe argumenty zdarzenia PropertyChanged, po jednym na właściwość; nazwa pola jest nazwą
    /// właściwości.
    /// </summary>
    internal static class NazwyWlasciwosci
    {
        /// <summary>
        /// Each string has to equal its property's name exactly, case included. Listeners receive
        /// only this text, and a literal, unlike nameof, is not checked when a property is renamed.
        /// </summary>
        public static readonly PropertyChangedEventArgs DataNadania = new PropertyChangedEventArgs("DataNadania");
        public static readonly PropertyChangedEventArgs FormaPlatnosci = new PropertyChangedEventArgs("FormaPlatnosci");
        public static readonly PropertyChangedEventArgs Mpk = new PropertyChangedEventArgs("Mpk");
        public static readonly PropertyChangedEventArgs Nadawca = new PropertyChangedEventArgs("Nadawca");
        public static readonly PropertyChangedEventArgs NumerKuriera = new PropertyChangedEventArgs("NumerKuriera");
        public static readonly PropertyChangedEventArgs NumerZewnetrzny = new PropertyChangedEventArgs("NumerZewnetrzny");
        public static readonly PropertyChangedEventArgs Odbiorca = new PropertyChangedEventArgs("Odbiorca");
        public static readonly PropertyChangedEventArgs Paczki = new PropertyChangedEventArgs("Paczki");
        /// <summary>
        /// Placi and Platnik are separate names with separate arguments. Raising one for a change
        /// of the other would refresh the wrong value.
        /// </summary>
        public static readonly PropertyChangedEventArgs Placi = new PropertyChangedEventArgs("Placi");
        public static readonly PropertyChangedEventArgs Platnik = new PropertyChangedEventArgs("Platnik");
        public static readonly PropertyChangedEventArgs PodpisNadawcy = new PropertyChangedEventArgs("PodpisNadawcy");
        public static readonly PropertyChangedEventArgs RodzajPrzesylki = new PropertyChangedEventArgs("RodzajPrzesylki");
        public static readonly PropertyChangedEventArgs Uslugi = new PropertyChangedEventArgs("Uslugi");
        public static readonly PropertyChangedEventArgs Uwagi = new PropertyChangedEventArgs("Uwagi");
    }
}
