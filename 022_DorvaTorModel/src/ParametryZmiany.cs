/*
 * Holds a fixed set of event-argument objects, each created once when the static class is first
 * used and kept in a static readonly field for the life of the application domain. A class that
 * raises PropertyChanged passes one of these fields instead of building new arguments, so every
 * handler of every such notification receives the same object. Listeners read only PropertyName,
 * the string given to the constructor, and that property is read-only, so no handler can change
 * the name seen by the others.
 */
using System.ComponentModel;

namespace DorvaTor.Model
{
    /// <summary>
    /// Shared PropertyChangedEventArgs, one per notified property name, so a notification does not
    /// allocate new event args each time. The field name is the property name.
    /// </summary>
    internal static class ParametryZmiany
    {
        /// <summary>
        /// The string must equal the property's name character for character, including case; the
        /// compiler does not check it, so renaming a property leaves this text naming the old one.
        /// </summary>
        public static readonly PropertyChangedEventArgs Audyt = new PropertyChangedEventArgs("Audyt");
        public static readonly PropertyChangedEventArgs CenaBrutto = new PropertyChangedEventArgs("CenaBrutto");
        public static readonly PropertyChangedEventArgs CenaNetto = new PropertyChangedEventArgs("CenaNetto");
        public static readonly PropertyChangedEventArgs CzyDomyslny = new PropertyChangedEventArgs("CzyDomyslny");
        public static readonly PropertyChangedEventArgs CzyJednorazowy = new PropertyChangedEventArgs("CzyJednorazowy");
        public static readonly PropertyChangedEventArgs DaneAdresowe = new PropertyChangedEventArgs("DaneAdresowe");
        public static readonly PropertyChangedEventArgs Dlugosc = new PropertyChangedEventArgs("Dlugosc");
        public static readonly PropertyChangedEventArgs Email = new PropertyChangedEventArgs("Email");
        /// <summary>
        /// ID is all capitals; a property spelled Id is a different name to any listener that
        /// compares PropertyName with ordinal, case-sensitive equality.
        /// </summary>
        public static readonly PropertyChangedEventArgs ID = new PropertyChangedEventArgs("ID");
        public static readonly PropertyChangedEventArgs IdKontrahenta = new PropertyChangedEventArgs("IdKontrahenta");
        public static readonly PropertyChangedEventArgs Imie = new PropertyChangedEventArgs("Imie");
        public static readonly PropertyChangedEventArgs JestWypelnione = new PropertyChangedEventArgs("JestWypelnione");
        public static readonly PropertyChangedEventArgs KodPocztowy = new PropertyChangedEventArgs("KodPocztowy");
        public static readonly PropertyChangedEventArgs Kraj = new PropertyChangedEventArgs("Kraj");
        public static readonly PropertyChangedEventArgs Miasto = new PropertyChangedEventArgs("Miasto");
        public static readonly PropertyChangedEventArgs Nazwa = new PropertyChangedEventArgs("Nazwa");
        public static readonly PropertyChangedEventArgs NazwaFirmy = new PropertyChangedEventArgs("NazwaFirmy");
        public static readonly PropertyChangedEventArgs Nazwisko = new PropertyChangedEventArgs("Nazwisko");
        public static readonly PropertyChangedEventArgs NrDomu = new PropertyChangedEventArgs("NrDomu");
        public static readonly PropertyChangedEventArgs NrLokalu = new PropertyChangedEventArgs("NrLokalu");
        public static readonly PropertyChangedEventArgs Opis = new PropertyChangedEventArgs("Opis");
        public static readonly PropertyChangedEventArgs Rodzaj = new PropertyChangedEventArgs("Rodzaj");
        /// <summary>
        /// StawkaVAT keeps the capital VAT in its string, so "StawkaVat" would not match it under a
        /// case-sensitive comparison.
        /// </summary>
        public static readonly PropertyChangedEventArgs StawkaVAT = new PropertyChangedEventArgs("StawkaVAT");
        public static readonly PropertyChangedEventArgs Symbol = new PropertyChangedEventArgs("Symbol");
        public static readonly PropertyChangedEventArgs Szerokosc = new PropertyChangedEventArgs("Szerokosc");
        public static readonly PropertyChangedEventArgs Telefon = new PropertyChangedEventArgs("Telefon");
        public static readonly PropertyChangedEventArgs Ulica = new PropertyChangedEventArgs("Ulica");
        public static readonly PropertyChangedEventArgs Waga = new PropertyChangedEventArgs("Waga");
        public static readonly PropertyChangedEventArgs Wojewodztwo = new PropertyChangedEventArgs("Wojewodztwo");
        public static readonly PropertyChangedEventArgs Wysokosc = new PropertyChangedEventArgs("Wysokosc");
    }
}
