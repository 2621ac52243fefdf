using System.ComponentModel;

namespace DorvaTor.Model
{
    /// <summary>
    /// Argumenty zdarzenia PropertyChanged tworzone raz dla każdej nazwy właściwości, której używają klasy tego zestawu.
    /// </summary>
    internal static class ParametryZmiany
    {
        internal static readonly PropertyChangedEventArgs Audyt = new PropertyChangedEventArgs("Audyt");
        internal static readonly PropertyChangedEventArgs CenaBrutto = new PropertyChangedEventArgs("CenaBrutto");
        internal static readonly PropertyChangedEventArgs CenaNetto = new PropertyChangedEventArgs("CenaNetto");
        internal static readonly PropertyChangedEventArgs CzyDomyslny = new PropertyChangedEventArgs("CzyDomyslny");
        internal static readonly PropertyChangedEventArgs CzyJednorazowy = new PropertyChangedEventArgs("CzyJednorazowy");
        internal static readonly PropertyChangedEventArgs DaneAdresowe = new PropertyChangedEventArgs("DaneAdresowe");
        internal static readonly PropertyChangedEventArgs Dlugosc = new PropertyChangedEventArgs("Dlugosc");
        internal static readonly PropertyChangedEventArgs Email = new PropertyChangedEventArgs("Email");
        internal static readonly PropertyChangedEventArgs ID = new PropertyChangedEventArgs("ID");
        internal static readonly PropertyChangedEventArgs IdKontrahenta = new PropertyChangedEventArgs("IdKontrahenta");
        internal static readonly PropertyChangedEventArgs Imie = new PropertyChangedEventArgs("Imie");
        internal static readonly PropertyChangedEventArgs JestWypelnione = new PropertyChangedEventArgs("JestWypelnione");
        internal static readonly PropertyChangedEventArgs KodPocztowy = new PropertyChangedEventArgs("KodPocztowy");
        internal static readonly PropertyChangedEventArgs Kraj = new PropertyChangedEventArgs("Kraj");
        internal static readonly PropertyChangedEventArgs Miasto = new PropertyChangedEventArgs("Miasto");
        internal static readonly PropertyChangedEventArgs Nazwa = new PropertyChangedEventArgs("Nazwa");
        internal static readonly PropertyChangedEventArgs NazwaFirmy = new PropertyChangedEventArgs("NazwaFirmy");
        internal static readonly PropertyChangedEventArgs Nazwisko = new PropertyChangedEventArgs("Nazwisko");
        internal static readonly PropertyChangedEventArgs NrDomu = new PropertyChangedEventArgs("NrDomu");
        internal static readonly PropertyChangedEventArgs NrLokalu = new PropertyChangedEventArgs("NrLokalu");
        internal static readonly PropertyChangedEventArgs Opis = new PropertyChangedEventArgs("Opis");
        internal static readonly PropertyChangedEventArgs Rodzaj = new PropertyChangedEventArgs("Rodzaj");
        internal static readonly PropertyChangedEventArgs StawkaVAT = new PropertyChangedEventArgs("StawkaVAT");
        internal static readonly PropertyChangedEventArgs Symbol = new PropertyChangedEventArgs("Symbol");
        internal static readonly PropertyChangedEventArgs Szerokosc = new PropertyChangedEventArgs("Szerokosc");
        internal static readonly PropertyChangedEventArgs Telefon = new PropertyChangedEventArgs("Telefon");
        internal static readonly PropertyChangedEventArgs Ulica = new PropertyChangedEventArgs("Ulica");
        internal static readonly PropertyChangedEventArgs Waga = new PropertyChangedEventArgs("Waga");
        internal static readonly PropertyChangedEventArgs Wojewodztwo = new PropertyChangedEventArgs("Wojewodztwo");
        internal static readonly PropertyChangedEventArgs Wysokosc = new PropertyChangedEventArgs("Wysokosc");
    }
}
