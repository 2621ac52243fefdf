using System.ComponentModel;

namespace DorvaTor.Model
{
    /// <summary>
    /// Argumenty zdarzenia PropertyChanged tworzone raz dla każdej nazwy właściwości, której używają klasy tego zestawu.
    /// </summary>
    internal static class JakaWlasnoscZ
    {
        internal static readonly PropertyChangedEventArgs DodajNrPelnyDoRef = new PropertyChangedEventArgs("DodajNrPelnyDoRef");
        internal static readonly PropertyChangedEventArgs DodajNrPelnyDoUwag = new PropertyChangedEventArgs("DodajNrPelnyDoUwag");
        internal static readonly PropertyChangedEventArgs DodajNrZewnetrznyDoRef = new PropertyChangedEventArgs("DodajNrZewnetrznyDoRef");
        internal static readonly PropertyChangedEventArgs DodajNrZewnetrznyDoUwag = new PropertyChangedEventArgs("DodajNrZewnetrznyDoUwag");
        internal static readonly PropertyChangedEventArgs DodajNumerZewnetrznyDoOpisuZawartosci = new PropertyChangedEventArgs("DodajNumerZewnetrznyDoOpisuZawartosci");
        internal static readonly PropertyChangedEventArgs DodajNumerZleceniaDoOpisuZawartosci = new PropertyChangedEventArgs("DodajNumerZleceniaDoOpisuZawartosci");
        internal static readonly PropertyChangedEventArgs DomyslnaDlugosc = new PropertyChangedEventArgs("DomyslnaDlugosc");
        internal static readonly PropertyChangedEventArgs DomyslnaKwotaUbezpieczenia = new PropertyChangedEventArgs("DomyslnaKwotaUbezpieczenia");
        internal static readonly PropertyChangedEventArgs DomyslnaSzerokosc = new PropertyChangedEventArgs("DomyslnaSzerokosc");
        internal static readonly PropertyChangedEventArgs DomyslnaWaga = new PropertyChangedEventArgs("DomyslnaWaga");
        internal static readonly PropertyChangedEventArgs DomyslnaWagaPaczki = new PropertyChangedEventArgs("DomyslnaWagaPaczki");
        internal static readonly PropertyChangedEventArgs DomyslnaWalutaPobrania = new PropertyChangedEventArgs("DomyslnaWalutaPobrania");
        internal static readonly PropertyChangedEventArgs DomyslnaWysokosc = new PropertyChangedEventArgs("DomyslnaWysokosc");
        internal static readonly PropertyChangedEventArgs DomyslneMpk = new PropertyChangedEventArgs("DomyslneMpk");
        internal static readonly PropertyChangedEventArgs DomyslneUbezpieczenie = new PropertyChangedEventArgs("DomyslneUbezpieczenie");
        internal static readonly PropertyChangedEventArgs DomyslnyNiestandard = new PropertyChangedEventArgs("DomyslnyNiestandard");
        internal static readonly PropertyChangedEventArgs DomyslnyRodzajPaczki = new PropertyChangedEventArgs("DomyslnyRodzajPaczki");
        internal static readonly PropertyChangedEventArgs DomyslnySerwis = new PropertyChangedEventArgs("DomyslnySerwis");
        internal static readonly PropertyChangedEventArgs NumerRachunkuBankowego = new PropertyChangedEventArgs("NumerRachunkuBankowego");
        internal static readonly PropertyChangedEventArgs PobierajWageZPozycji = new PropertyChangedEventArgs("PobierajWageZPozycji");
        internal static readonly PropertyChangedEventArgs StalyOpisZawartosci = new PropertyChangedEventArgs("StalyOpisZawartosci");
        internal static readonly PropertyChangedEventArgs UbezpieczenieZWartosci = new PropertyChangedEventArgs("UbezpieczenieZWartosci");
        internal static readonly PropertyChangedEventArgs WagaZPozycji = new PropertyChangedEventArgs("WagaZPozycji");
        internal static readonly PropertyChangedEventArgs WstawiajDomyslnaWage = new PropertyChangedEventArgs("WstawiajDomyslnaWage");
        internal static readonly PropertyChangedEventArgs ZaznaczDoreczenieWSobote = new PropertyChangedEventArgs("ZaznaczDoreczenieWSobote");
        internal static readonly PropertyChangedEventArgs ZaznaczSerwisEmail = new PropertyChangedEventArgs("ZaznaczSerwisEmail");
        internal static readonly PropertyChangedEventArgs ZaznaczSerwisSms = new PropertyChangedEventArgs("ZaznaczSerwisSms");
        internal static readonly PropertyChangedEventArgs ZaznaczZwrotDokumentow = new PropertyChangedEventArgs("ZaznaczZwrotDokumentow");
        internal static readonly PropertyChangedEventArgs ZaznaczajDorDo10 = new PropertyChangedEventArgs("ZaznaczajDorDo10");
        internal static readonly PropertyChangedEventArgs ZaznaczajDorDo12 = new PropertyChangedEventArgs("ZaznaczajDorDo12");
        internal static readonly PropertyChangedEventArgs ZaznaczajDostWSobote = new PropertyChangedEventArgs("ZaznaczajDostWSobote");
        internal static readonly PropertyChangedEventArgs ZaznaczajSerwisWewnetrzny = new PropertyChangedEventArgs("ZaznaczajSerwisWewnetrzny");
        internal static readonly PropertyChangedEventArgs ZwiekszajUbezpieczenieDoWartosciPobrania = new PropertyChangedEventArgs("ZwiekszajUbezpieczenieDoWartosciPobrania");
    }
}
