/*
 * Holds twenty-two shared change notices, each built once when the class is first used and then
 * handed to PropertyChanged for that name. A handler gets the same object on every raise, so it
 * must read PropertyName rather than rely on the args instance to tell raises apart.
 */
using System.ComponentModel;

namespace DorvaTor.Model
{
    /// <summary>
    /// Shared PropertyChangedEventArgs, one per notified property name, so a notification does not
    /// allocate new event args each time. The field name is the property name.
    /// </summary>
    internal static class BINDING
    {
        public static readonly PropertyChangedEventArgs CzyPusty = new PropertyChangedEventArgs("CzyPusty");
        public static readonly PropertyChangedEventArgs DrukujEtykietePrzyEksporcie = new PropertyChangedEventArgs("DrukujEtykietePrzyEksporcie");
        /// <summary>
        /// Email is also in ArgumentyZmiany, and Telefon below is in ArgumentyZmiany and
        /// ArgumentyZmianyWlasciwosci. These are separate objects carrying equal names, so any of
        /// them announces the same property.
        /// </summary>
        public static readonly PropertyChangedEventArgs Email = new PropertyChangedEventArgs("Email");
        public static readonly PropertyChangedEventArgs Format = new PropertyChangedEventArgs("Format");
        public static readonly PropertyChangedEventArgs FormatZbiorczegoWydruku = new PropertyChangedEventArgs("FormatZbiorczegoWydruku");
        public static readonly PropertyChangedEventArgs Imie = new PropertyChangedEventArgs("Imie");
        public static readonly PropertyChangedEventArgs KodPocztowy = new PropertyChangedEventArgs("KodPocztowy");
        public static readonly PropertyChangedEventArgs LiczbaKopiiDpp = new PropertyChangedEventArgs("LiczbaKopiiDpp");
        public static readonly PropertyChangedEventArgs Miejscowosc = new PropertyChangedEventArgs("Miejscowosc");
        /// <summary>
        /// NazwaDrukarkiDpp, NazwaDrukarkiEtykiet and NazwaDrukarkiZbiorczychEtykiet each carry
        /// their own notice. A name is matched whole, so a raise of one says nothing to a listener
        /// of another.
        /// </summary>
        public static readonly PropertyChangedEventArgs NazwaDrukarkiDpp = new PropertyChangedEventArgs("NazwaDrukarkiDpp");
        public static readonly PropertyChangedEventArgs NazwaDrukarkiEtykiet = new PropertyChangedEventArgs("NazwaDrukarkiEtykiet");
        public static readonly PropertyChangedEventArgs NazwaDrukarkiZbiorczychEtykiet = new PropertyChangedEventArgs("NazwaDrukarkiZbiorczychEtykiet");
        public static readonly PropertyChangedEventArgs NazwaFirmy = new PropertyChangedEventArgs("NazwaFirmy");
        public static readonly PropertyChangedEventArgs Nazwisko = new PropertyChangedEventArgs("Nazwisko");
        public static readonly PropertyChangedEventArgs NumerDomu = new PropertyChangedEventArgs("NumerDomu");
        public static readonly PropertyChangedEventArgs NumerLokalu = new PropertyChangedEventArgs("NumerLokalu");
        public static readonly PropertyChangedEventArgs Telefon = new PropertyChangedEventArgs("Telefon");
        public static readonly PropertyChangedEventArgs Ulica = new PropertyChangedEventArgs("Ulica");
        public static readonly PropertyChangedEventArgs Wojewodztwo = new PropertyChangedEventArgs("Wojewodztwo");
        /// <summary>
        /// WysylajDppDoDrukarki, WysylajEtykieteDoDrukarki and WysylajZbiorczeEtykieteDoDrukarki
        /// are three distinct names. A listener for one is not told of a raise of the others.
        /// </summary>
        public static readonly PropertyChangedEventArgs WysylajDppDoDrukarki = new PropertyChangedEventArgs("WysylajDppDoDrukarki");
        public static readonly PropertyChangedEventArgs WysylajEtykieteDoDrukarki = new PropertyChangedEventArgs("WysylajEtykieteDoDrukarki");
        public static readonly PropertyChangedEventArgs WysylajZbiorczeEtykieteDoDrukarki = new PropertyChangedEventArgs("WysylajZbiorczeEtykieteDoDrukarki");
    }
}
