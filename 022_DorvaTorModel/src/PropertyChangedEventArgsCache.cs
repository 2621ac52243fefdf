using System.ComponentModel;

namespace DorvaTor.Model
{
    /// <summary>
    /// Argumenty zdarzenia PropertyChanged tworzone raz dla każdej nazwy właściwości, której używają klasy tego zestawu.
    /// </summary>
    internal static class PropertyChangedEventArgsCache
    {
        internal static readonly PropertyChangedEventArgs AdresOdbiorcy = new PropertyChangedEventArgs("AdresOdbiorcy");
        internal static readonly PropertyChangedEventArgs Audyt = new PropertyChangedEventArgs("Audyt");
        internal static readonly PropertyChangedEventArgs CzyWzorzec = new PropertyChangedEventArgs("CzyWzorzec");
        internal static readonly PropertyChangedEventArgs CzyZakonczona = new PropertyChangedEventArgs("CzyZakonczona");
        internal static readonly PropertyChangedEventArgs DaneDostawy = new PropertyChangedEventArgs("DaneDostawy");
        internal static readonly PropertyChangedEventArgs Data = new PropertyChangedEventArgs("Data");
        internal static readonly PropertyChangedEventArgs DataOtrzymania = new PropertyChangedEventArgs("DataOtrzymania");
        internal static readonly PropertyChangedEventArgs DataPrzekazania = new PropertyChangedEventArgs("DataPrzekazania");
        internal static readonly PropertyChangedEventArgs DokumentyZwrotne = new PropertyChangedEventArgs("DokumentyZwrotne");
        internal static readonly PropertyChangedEventArgs ID = new PropertyChangedEventArgs("ID");
        internal static readonly PropertyChangedEventArgs Id = new PropertyChangedEventArgs("Id");
        internal static readonly PropertyChangedEventArgs IdUzytkownika = new PropertyChangedEventArgs("IdUzytkownika");
        internal static readonly PropertyChangedEventArgs IdZrodla = new PropertyChangedEventArgs("IdZrodla");
        internal static readonly PropertyChangedEventArgs IloscKont = new PropertyChangedEventArgs("IloscKont");
        internal static readonly PropertyChangedEventArgs IstniejacaDostawa = new PropertyChangedEventArgs("IstniejacaDostawa");
        internal static readonly PropertyChangedEventArgs Konta = new PropertyChangedEventArgs("Konta");
        internal static readonly PropertyChangedEventArgs Mapowanie = new PropertyChangedEventArgs("Mapowanie");
        internal static readonly PropertyChangedEventArgs Metoda = new PropertyChangedEventArgs("Metoda");
        internal static readonly PropertyChangedEventArgs MiejsceOdbioru = new PropertyChangedEventArgs("MiejsceOdbioru");
        internal static readonly PropertyChangedEventArgs Nazwa = new PropertyChangedEventArgs("Nazwa");
        internal static readonly PropertyChangedEventArgs NazwaNadawcy = new PropertyChangedEventArgs("NazwaNadawcy");
        internal static readonly PropertyChangedEventArgs NazwaSposobuDostawy = new PropertyChangedEventArgs("NazwaSposobuDostawy");
        internal static readonly PropertyChangedEventArgs Numer = new PropertyChangedEventArgs("Numer");
        internal static readonly PropertyChangedEventArgs NumerDokumentu = new PropertyChangedEventArgs("NumerDokumentu");
        internal static readonly PropertyChangedEventArgs NumerPelny = new PropertyChangedEventArgs("NumerPelny");
        internal static readonly PropertyChangedEventArgs NumerReferencyjny = new PropertyChangedEventArgs("NumerReferencyjny");
        internal static readonly PropertyChangedEventArgs NumerZrodla = new PropertyChangedEventArgs("NumerZrodla");
        internal static readonly PropertyChangedEventArgs NumerZrodlowy = new PropertyChangedEventArgs("NumerZrodlowy");
        internal static readonly PropertyChangedEventArgs OdprawaCelna = new PropertyChangedEventArgs("OdprawaCelna");
        internal static readonly PropertyChangedEventArgs Opis = new PropertyChangedEventArgs("Opis");
        internal static readonly PropertyChangedEventArgs Ostatni = new PropertyChangedEventArgs("Ostatni");
        internal static readonly PropertyChangedEventArgs OstatniPozytywny = new PropertyChangedEventArgs("OstatniPozytywny");
        internal static readonly PropertyChangedEventArgs OtrzymanoOd = new PropertyChangedEventArgs("OtrzymanoOd");
        internal static readonly PropertyChangedEventArgs PlanowanaDataPrzybycia = new PropertyChangedEventArgs("PlanowanaDataPrzybycia");
        internal static readonly PropertyChangedEventArgs Powiadomienia = new PropertyChangedEventArgs("Powiadomienia");
        internal static readonly PropertyChangedEventArgs PowiadomienieEmail = new PropertyChangedEventArgs("PowiadomienieEmail");
        internal static readonly PropertyChangedEventArgs PowiadomienieSent = new PropertyChangedEventArgs("PowiadomienieSent");
        internal static readonly PropertyChangedEventArgs PowiadomienieSms = new PropertyChangedEventArgs("PowiadomienieSms");
        internal static readonly PropertyChangedEventArgs Produkty = new PropertyChangedEventArgs("Produkty");
        internal static readonly PropertyChangedEventArgs PrzekazaneDo = new PropertyChangedEventArgs("PrzekazaneDo");
        internal static readonly PropertyChangedEventArgs PrzetworzonaDostawa = new PropertyChangedEventArgs("PrzetworzonaDostawa");
        internal static readonly PropertyChangedEventArgs Rodzaj = new PropertyChangedEventArgs("Rodzaj");
        internal static readonly PropertyChangedEventArgs Skróty = new PropertyChangedEventArgs("Skróty");
        internal static readonly PropertyChangedEventArgs Status = new PropertyChangedEventArgs("Status");
        internal static readonly PropertyChangedEventArgs Statusy = new PropertyChangedEventArgs("Statusy");
        internal static readonly PropertyChangedEventArgs Uwaga = new PropertyChangedEventArgs("Uwaga");
        internal static readonly PropertyChangedEventArgs Uwagi = new PropertyChangedEventArgs("Uwagi");
        internal static readonly PropertyChangedEventArgs Wniesienie = new PropertyChangedEventArgs("Wniesienie");
        internal static readonly PropertyChangedEventArgs Wwiezienie = new PropertyChangedEventArgs("Wwiezienie");
        internal static readonly PropertyChangedEventArgs Zrodlo = new PropertyChangedEventArgs("Zrodlo");
        internal static readonly PropertyChangedEventArgs ZrodloNazwaBazy = new PropertyChangedEventArgs("ZrodloNazwaBazy");
        internal static readonly PropertyChangedEventArgs formatEtykiety = new PropertyChangedEventArgs("formatEtykiety");
    }
}
