using System.ComponentModel;

namespace DorvaTor.Model
{
    /// <summary>
    /// Argumenty zdarzenia PropertyChanged tworzone raz dla każdej nazwy właściwości, której używają klasy tego zestawu.
    /// </summary>
    internal static class PropertyChangedEventArgsZNazwaWlasciwosci
    {
        internal static readonly PropertyChangedEventArgs AutoryzacjaWindows = new PropertyChangedEventArgs("AutoryzacjaWindows");
        internal static readonly PropertyChangedEventArgs CzyNiestandard = new PropertyChangedEventArgs("CzyNiestandard");
        internal static readonly PropertyChangedEventArgs Dlugosc = new PropertyChangedEventArgs("Dlugosc");
        internal static readonly PropertyChangedEventArgs DlugoscRegex = new PropertyChangedEventArgs("DlugoscRegex");
        internal static readonly PropertyChangedEventArgs Haslo = new PropertyChangedEventArgs("Haslo");
        internal static readonly PropertyChangedEventArgs Kultura = new PropertyChangedEventArgs("Kultura");
        internal static readonly PropertyChangedEventArgs Liczba = new PropertyChangedEventArgs("Liczba");
        internal static readonly PropertyChangedEventArgs LiczbaRegex = new PropertyChangedEventArgs("LiczbaRegex");
        internal static readonly PropertyChangedEventArgs NazwaBazy = new PropertyChangedEventArgs("NazwaBazy");
        internal static readonly PropertyChangedEventArgs NiestandardRegex = new PropertyChangedEventArgs("NiestandardRegex");
        internal static readonly PropertyChangedEventArgs Rodzaj = new PropertyChangedEventArgs("Rodzaj");
        internal static readonly PropertyChangedEventArgs RodzajRegex = new PropertyChangedEventArgs("RodzajRegex");
        internal static readonly PropertyChangedEventArgs Separator = new PropertyChangedEventArgs("Separator");
        internal static readonly PropertyChangedEventArgs Serwer = new PropertyChangedEventArgs("Serwer");
        internal static readonly PropertyChangedEventArgs SymbolNiestandardu = new PropertyChangedEventArgs("SymbolNiestandardu");
        internal static readonly PropertyChangedEventArgs Szerokosc = new PropertyChangedEventArgs("Szerokosc");
        internal static readonly PropertyChangedEventArgs SzerokoscRegex = new PropertyChangedEventArgs("SzerokoscRegex");
        internal static readonly PropertyChangedEventArgs Uzytkownik = new PropertyChangedEventArgs("Uzytkownik");
        internal static readonly PropertyChangedEventArgs WagaPojedynczej = new PropertyChangedEventArgs("WagaPojedynczej");
        internal static readonly PropertyChangedEventArgs WagaRegex = new PropertyChangedEventArgs("WagaRegex");
        internal static readonly PropertyChangedEventArgs Wysokosc = new PropertyChangedEventArgs("Wysokosc");
        internal static readonly PropertyChangedEventArgs WysokoscRegex = new PropertyChangedEventArgs("WysokoscRegex");
        internal static readonly PropertyChangedEventArgs ZapytanieSql = new PropertyChangedEventArgs("ZapytanieSql");
    }
}
