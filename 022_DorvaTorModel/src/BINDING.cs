using System.ComponentModel;

namespace DorvaTor.Model
{
    /// <summary>
    /// Argumenty zdarzenia PropertyChanged tworzone raz dla każdej nazwy właściwości, której używają klasy tego zestawu.
    /// </summary>
    internal static class BINDING
    {
        internal static readonly PropertyChangedEventArgs CzyPusty = new PropertyChangedEventArgs("CzyPusty");
        internal static readonly PropertyChangedEventArgs DrukujEtykietePrzyEksporcie = new PropertyChangedEventArgs("DrukujEtykietePrzyEksporcie");
        internal static readonly PropertyChangedEventArgs Email = new PropertyChangedEventArgs("Email");
        internal static readonly PropertyChangedEventArgs Format = new PropertyChangedEventArgs("Format");
        internal static readonly PropertyChangedEventArgs FormatZbiorczegoWydruku = new PropertyChangedEventArgs("FormatZbiorczegoWydruku");
        internal static readonly PropertyChangedEventArgs Imie = new PropertyChangedEventArgs("Imie");
        internal static readonly PropertyChangedEventArgs KodPocztowy = new PropertyChangedEventArgs("KodPocztowy");
        internal static readonly PropertyChangedEventArgs LiczbaKopiiDpp = new PropertyChangedEventArgs("LiczbaKopiiDpp");
        internal static readonly PropertyChangedEventArgs Miejscowosc = new PropertyChangedEventArgs("Miejscowosc");
        internal static readonly PropertyChangedEventArgs NazwaDrukarkiDpp = new PropertyChangedEventArgs("NazwaDrukarkiDpp");
        internal static readonly PropertyChangedEventArgs NazwaDrukarkiEtykiet = new PropertyChangedEventArgs("NazwaDrukarkiEtykiet");
        internal static readonly PropertyChangedEventArgs NazwaDrukarkiZbiorczychEtykiet = new PropertyChangedEventArgs("NazwaDrukarkiZbiorczychEtykiet");
        internal static readonly PropertyChangedEventArgs NazwaFirmy = new PropertyChangedEventArgs("NazwaFirmy");
        internal static readonly PropertyChangedEventArgs Nazwisko = new PropertyChangedEventArgs("Nazwisko");
        internal static readonly PropertyChangedEventArgs NumerDomu = new PropertyChangedEventArgs("NumerDomu");
        internal static readonly PropertyChangedEventArgs NumerLokalu = new PropertyChangedEventArgs("NumerLokalu");
        internal static readonly PropertyChangedEventArgs Telefon = new PropertyChangedEventArgs("Telefon");
        internal static readonly PropertyChangedEventArgs Ulica = new PropertyChangedEventArgs("Ulica");
        internal static readonly PropertyChangedEventArgs Wojewodztwo = new PropertyChangedEventArgs("Wojewodztwo");
        internal static readonly PropertyChangedEventArgs WysylajDppDoDrukarki = new PropertyChangedEventArgs("WysylajDppDoDrukarki");
        internal static readonly PropertyChangedEventArgs WysylajEtykieteDoDrukarki = new PropertyChangedEventArgs("WysylajEtykieteDoDrukarki");
        internal static readonly PropertyChangedEventArgs WysylajZbiorczeEtykieteDoDrukarki = new PropertyChangedEventArgs("WysylajZbiorczeEtykieteDoDrukarki");
    }
}
