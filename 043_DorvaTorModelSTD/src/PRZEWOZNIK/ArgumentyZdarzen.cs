/*
 * Keeps one PropertyChangedEventArgs per carrier property name, so a setter can raise
 * PropertyChanged with a shared object instead of allocating new arguments on every change.
 * PropertyChangedEventArgs exposes its name read-only, so sharing one instance across objects
 * changes nothing that listeners see.
 */
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK
{
    /// <summary>
    /// Gotowe argumenty zdarzenia PropertyChanged, po jednym na właściwość; nazwa pola jest nazwą
    /// właściwości.
    /// </summary>
    internal static class ArgumentyZdarzen
    {
        /// <summary>
        /// Each string must equal its property's name exactly, case included. Listeners get only
        /// this text, so a misspelled entry reports a property that does not exist and the real one
        /// is not refreshed by that event.
        /// </summary>
        public static readonly PropertyChangedEventArgs CalkowitaWaga = new PropertyChangedEventArgs("CalkowitaWaga");
        public static readonly PropertyChangedEventArgs DaneKontaktowe = new PropertyChangedEventArgs("DaneKontaktowe");
        public static readonly PropertyChangedEventArgs DaneNadawcy = new PropertyChangedEventArgs("DaneNadawcy");
        public static readonly PropertyChangedEventArgs Email = new PropertyChangedEventArgs("Email");
        public static readonly PropertyChangedEventArgs Imie = new PropertyChangedEventArgs("Imie");
        public static readonly PropertyChangedEventArgs Kanal = new PropertyChangedEventArgs("Kanal");
        public static readonly PropertyChangedEventArgs KluczApi = new PropertyChangedEventArgs("KluczApi");
        public static readonly PropertyChangedEventArgs LiczbaOpakowan = new PropertyChangedEventArgs("LiczbaOpakowan");
        public static readonly PropertyChangedEventArgs NazwaFirmy = new PropertyChangedEventArgs("NazwaFirmy");
        public static readonly PropertyChangedEventArgs Nazwisko = new PropertyChangedEventArgs("Nazwisko");
        public static readonly PropertyChangedEventArgs NumerKlienta = new PropertyChangedEventArgs("NumerKlienta");
        public static readonly PropertyChangedEventArgs NumerKontaBankowego = new PropertyChangedEventArgs("NumerKontaBankowego");
        public static readonly PropertyChangedEventArgs NumerKuriera = new PropertyChangedEventArgs("NumerKuriera");
        public static readonly PropertyChangedEventArgs Placi = new PropertyChangedEventArgs("Placi");
        public static readonly PropertyChangedEventArgs PodjecieDo = new PropertyChangedEventArgs("PodjecieDo");
        public static readonly PropertyChangedEventArgs PodjecieOd = new PropertyChangedEventArgs("PodjecieOd");
        public static readonly PropertyChangedEventArgs PodpisNadawcy = new PropertyChangedEventArgs("PodpisNadawcy");
        public static readonly PropertyChangedEventArgs Telefon = new PropertyChangedEventArgs("Telefon");
        public static readonly PropertyChangedEventArgs TrzeciPlatnik = new PropertyChangedEventArgs("TrzeciPlatnik");
        /// <summary>
        /// The fields are kept in alphabetical order. A renamed property needs its string changed
        /// here by hand, because a plain literal is not checked by the compiler the way nameof
        /// would be.
        /// </summary>
        public static readonly PropertyChangedEventArgs Uwagi = new PropertyChangedEventArgs("Uwagi");
    }
}
