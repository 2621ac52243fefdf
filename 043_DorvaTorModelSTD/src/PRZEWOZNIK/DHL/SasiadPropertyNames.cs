/*
 * Supplies shared PropertyChanged arguments for two groups of names: the neighbour's address and
 * contact data, and the DHL account settings that follow them.
 */
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.DHL
{
    /// <summary>
    /// Ready-made change arguments for the DHL neighbour data and account properties, created once
    /// and shared by every instance.
    /// </summary>
    internal static class SasiadPropertyNames
    {
        /// <summary>
        /// Each string must match its property's name exactly, case included, because listeners
        /// receive only this text. An entry that differs from the real name announces a property
        /// that does not exist.
        /// </summary>
        public static readonly PropertyChangedEventArgs Nazwa = new PropertyChangedEventArgs("Nazwa");
        public static readonly PropertyChangedEventArgs KodPocztowy = new PropertyChangedEventArgs("KodPocztowy");
        public static readonly PropertyChangedEventArgs Miejscowosc = new PropertyChangedEventArgs("Miejscowosc");
        public static readonly PropertyChangedEventArgs Ulica = new PropertyChangedEventArgs("Ulica");
        public static readonly PropertyChangedEventArgs NumerDomu = new PropertyChangedEventArgs("NumerDomu");
        public static readonly PropertyChangedEventArgs NumerLokalu = new PropertyChangedEventArgs("NumerLokalu");
        public static readonly PropertyChangedEventArgs Telefon = new PropertyChangedEventArgs("Telefon");
        public static readonly PropertyChangedEventArgs Email = new PropertyChangedEventArgs("Email");
        /// <summary>
        /// Account names begin here. The split between the two groups is only by position, since
        /// the class has no nested grouping.
        /// </summary>
        public static readonly PropertyChangedEventArgs Login = new PropertyChangedEventArgs("Login");
        public static readonly PropertyChangedEventArgs Haslo = new PropertyChangedEventArgs("Haslo");
        public static readonly PropertyChangedEventArgs NumerKlienta = new PropertyChangedEventArgs("NumerKlienta");
        /// <summary>
        /// These two names differ only by the Krajowy suffix, so each must be raised by its own
        /// property. Swapping them would notify listeners of the other property.
        /// </summary>
        public static readonly PropertyChangedEventArgs NumerMiedzynarodowyJakoGlowny = new PropertyChangedEventArgs("NumerMiedzynarodowyJakoGlowny");
        public static readonly PropertyChangedEventArgs NumerMiedzynarodowyJakoGlownyKrajowy = new PropertyChangedEventArgs("NumerMiedzynarodowyJakoGlownyKrajowy");
        public static readonly PropertyChangedEventArgs Nadawca = new PropertyChangedEventArgs("Nadawca");
        public static readonly PropertyChangedEventArgs DodatkowiPlatnicy = new PropertyChangedEventArgs("DodatkowiPlatnicy");
    }
}
