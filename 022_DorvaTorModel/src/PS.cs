using System.ComponentModel;

namespace DorvaTor.Model
{
    /// <summary>
    /// Argumenty zdarzenia PropertyChanged tworzone raz dla każdej nazwy właściwości, której używają klasy tego zestawu.
    /// </summary>
    internal static class PS
    {
        internal static readonly PropertyChangedEventArgs DodajNrPelnyDoOpisu = new PropertyChangedEventArgs("DodajNrPelnyDoOpisu");
        internal static readonly PropertyChangedEventArgs DodajNrPelnyDoUwagi = new PropertyChangedEventArgs("DodajNrPelnyDoUwagi");
        internal static readonly PropertyChangedEventArgs DodajNrZewnetrznyDoOpisu = new PropertyChangedEventArgs("DodajNrZewnetrznyDoOpisu");
        internal static readonly PropertyChangedEventArgs DodajNrZewnetrznyDoUwagi = new PropertyChangedEventArgs("DodajNrZewnetrznyDoUwagi");
        internal static readonly PropertyChangedEventArgs DomyslnaDlugosc = new PropertyChangedEventArgs("DomyslnaDlugosc");
        internal static readonly PropertyChangedEventArgs DomyslnaSzerokosc = new PropertyChangedEventArgs("DomyslnaSzerokosc");
        internal static readonly PropertyChangedEventArgs DomyslnaWaga = new PropertyChangedEventArgs("DomyslnaWaga");
        internal static readonly PropertyChangedEventArgs DomyslnaWysokosc = new PropertyChangedEventArgs("DomyslnaWysokosc");
        internal static readonly PropertyChangedEventArgs DomyslneUbezpieczenie = new PropertyChangedEventArgs("DomyslneUbezpieczenie");
        internal static readonly PropertyChangedEventArgs DomyslnySymbolOpak = new PropertyChangedEventArgs("DomyslnySymbolOpak");
        internal static readonly PropertyChangedEventArgs LiczbaOpak = new PropertyChangedEventArgs("LiczbaOpak");
        internal static readonly PropertyChangedEventArgs LiczbaOpakZwrotnych = new PropertyChangedEventArgs("LiczbaOpakZwrotnych");
        internal static readonly PropertyChangedEventArgs UbezpieczenieZWartosci = new PropertyChangedEventArgs("UbezpieczenieZWartosci");
        internal static readonly PropertyChangedEventArgs WagaZPozycji = new PropertyChangedEventArgs("WagaZPozycji");
        internal static readonly PropertyChangedEventArgs WstawiajDomyslneUbezpieczenie = new PropertyChangedEventArgs("WstawiajDomyslneUbezpieczenie");
        internal static readonly PropertyChangedEventArgs ZaznaczAwizacjeSMS = new PropertyChangedEventArgs("ZaznaczAwizacjeSMS");
        internal static readonly PropertyChangedEventArgs ZaznaczPowiadomienieNadawcy = new PropertyChangedEventArgs("ZaznaczPowiadomienieNadawcy");
        internal static readonly PropertyChangedEventArgs ZaznaczPowiadomienieOdbiorcy = new PropertyChangedEventArgs("ZaznaczPowiadomienieOdbiorcy");
        internal static readonly PropertyChangedEventArgs ZaznaczajPietrowanie = new PropertyChangedEventArgs("ZaznaczajPietrowanie");
        internal static readonly PropertyChangedEventArgs ZwiekszajUbezpieczenieDoKwotyPobrania = new PropertyChangedEventArgs("ZwiekszajUbezpieczenieDoKwotyPobrania");
    }
}
