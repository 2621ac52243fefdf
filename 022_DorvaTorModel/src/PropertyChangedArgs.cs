using System.ComponentModel;

namespace DorvaTor.Model
{
    /// <summary>
    /// Argumenty zdarzenia PropertyChanged tworzone raz dla każdej nazwy właściwości, której używają klasy tego zestawu.
    /// </summary>
    internal static class PropertyChangedArgs
    {
        internal static readonly PropertyChangedEventArgs Adres = new PropertyChangedEventArgs("Adres");
        internal static readonly PropertyChangedEventArgs CzyDoreczenieWDniu = new PropertyChangedEventArgs("CzyDoreczenieWDniu");
        internal static readonly PropertyChangedEventArgs CzyZwrotna = new PropertyChangedEventArgs("CzyZwrotna");
        internal static readonly PropertyChangedEventArgs DataOdbioru = new PropertyChangedEventArgs("DataOdbioru");
        internal static readonly PropertyChangedEventArgs DoRakWlasnych = new PropertyChangedEventArgs("DoRakWlasnych");
        internal static readonly PropertyChangedEventArgs DokumentDoZwrotu = new PropertyChangedEventArgs("DokumentDoZwrotu");
        internal static readonly PropertyChangedEventArgs DoreczenieW24h = new PropertyChangedEventArgs("DoreczenieW24h");
        internal static readonly PropertyChangedEventArgs DoreczenieWDniu = new PropertyChangedEventArgs("DoreczenieWDniu");
        internal static readonly PropertyChangedEventArgs DoreczenieWSobote = new PropertyChangedEventArgs("DoreczenieWSobote");
        internal static readonly PropertyChangedEventArgs Ekspres = new PropertyChangedEventArgs("Ekspres");
        internal static readonly PropertyChangedEventArgs Epo = new PropertyChangedEventArgs("Epo");
        internal static readonly PropertyChangedEventArgs Exchange = new PropertyChangedEventArgs("Exchange");
        internal static readonly PropertyChangedEventArgs Format = new PropertyChangedEventArgs("Format");
        internal static readonly PropertyChangedEventArgs FormatEtykiety = new PropertyChangedEventArgs("FormatEtykiety");
        internal static readonly PropertyChangedEventArgs GodzinaDoreczenia = new PropertyChangedEventArgs("GodzinaDoreczenia");
        internal static readonly PropertyChangedEventArgs IdDokumentyZwrotneAdresy = new PropertyChangedEventArgs("IdDokumentyZwrotneAdresy");
        internal static readonly PropertyChangedEventArgs IdShpX = new PropertyChangedEventArgs("IdShpX");
        internal static readonly PropertyChangedEventArgs IdTransakcjiAllegro = new PropertyChangedEventArgs("IdTransakcjiAllegro");
        internal static readonly PropertyChangedEventArgs IdUzytkownikaAllegro = new PropertyChangedEventArgs("IdUzytkownikaAllegro");
        internal static readonly PropertyChangedEventArgs Ilosc = new PropertyChangedEventArgs("Ilosc");
        internal static readonly PropertyChangedEventArgs Konta = new PropertyChangedEventArgs("Konta");
        internal static readonly PropertyChangedEventArgs KopertaValrovia = new PropertyChangedEventArgs("KopertaValrovia");
        internal static readonly PropertyChangedEventArgs KwotaPobrania = new PropertyChangedEventArgs("KwotaPobrania");
        internal static readonly PropertyChangedEventArgs KwotaUbezpieczenia = new PropertyChangedEventArgs("KwotaUbezpieczenia");
        internal static readonly PropertyChangedEventArgs LiczbaPaczek = new PropertyChangedEventArgs("LiczbaPaczek");
        internal static readonly PropertyChangedEventArgs Masa = new PropertyChangedEventArgs("Masa");
        internal static readonly PropertyChangedEventArgs Nadawca = new PropertyChangedEventArgs("Nadawca");
        internal static readonly PropertyChangedEventArgs NumerPrzesylkiKlienta = new PropertyChangedEventArgs("NumerPrzesylkiKlienta");
        internal static readonly PropertyChangedEventArgs NumerReferencyjny = new PropertyChangedEventArgs("NumerReferencyjny");
        internal static readonly PropertyChangedEventArgs Obszar = new PropertyChangedEventArgs("Obszar");
        internal static readonly PropertyChangedEventArgs OdbiorWSobote = new PropertyChangedEventArgs("OdbiorWSobote");
        internal static readonly PropertyChangedEventArgs Odbiorca = new PropertyChangedEventArgs("Odbiorca");
        internal static readonly PropertyChangedEventArgs Odleglosc = new PropertyChangedEventArgs("Odleglosc");
        internal static readonly PropertyChangedEventArgs Ostroznie = new PropertyChangedEventArgs("Ostroznie");
        internal static readonly PropertyChangedEventArgs PickAndReturn = new PropertyChangedEventArgs("PickAndReturn");
        internal static readonly PropertyChangedEventArgs PickAndReturnData = new PropertyChangedEventArgs("PickAndReturnData");
        internal static readonly PropertyChangedEventArgs PickAndShip = new PropertyChangedEventArgs("PickAndShip");
        internal static readonly PropertyChangedEventArgs PickAndShipData = new PropertyChangedEventArgs("PickAndShipData");
        internal static readonly PropertyChangedEventArgs Placowka = new PropertyChangedEventArgs("Placowka");
        internal static readonly PropertyChangedEventArgs Pobranie = new PropertyChangedEventArgs("Pobranie");
        internal static readonly PropertyChangedEventArgs Podpaczki = new PropertyChangedEventArgs("Podpaczki");
        internal static readonly PropertyChangedEventArgs PonadGabaryt = new PropertyChangedEventArgs("PonadGabaryt");
        internal static readonly PropertyChangedEventArgs Ponadgabaryt = new PropertyChangedEventArgs("Ponadgabaryt");
        internal static readonly PropertyChangedEventArgs PotwierdzenieOdbioru = new PropertyChangedEventArgs("PotwierdzenieOdbioru");
        internal static readonly PropertyChangedEventArgs PreawizacjaNumer = new PropertyChangedEventArgs("PreawizacjaNumer");
        internal static readonly PropertyChangedEventArgs PreawizacjaSms = new PropertyChangedEventArgs("PreawizacjaSms");
        internal static readonly PropertyChangedEventArgs PunktNadania = new PropertyChangedEventArgs("PunktNadania");
        internal static readonly PropertyChangedEventArgs PunktOdbioru = new PropertyChangedEventArgs("PunktOdbioru");
        internal static readonly PropertyChangedEventArgs Referencja = new PropertyChangedEventArgs("Referencja");
        internal static readonly PropertyChangedEventArgs ReferencjaPobrania = new PropertyChangedEventArgs("ReferencjaPobrania");
        internal static readonly PropertyChangedEventArgs Sposob = new PropertyChangedEventArgs("Sposob");
        internal static readonly PropertyChangedEventArgs SposobNadania = new PropertyChangedEventArgs("SposobNadania");
        internal static readonly PropertyChangedEventArgs SprawdzenieZawartosciPrzezOdbiorce = new PropertyChangedEventArgs("SprawdzenieZawartosciPrzezOdbiorce");
        internal static readonly PropertyChangedEventArgs SubPrzesylki = new PropertyChangedEventArgs("SubPrzesylki");
        internal static readonly PropertyChangedEventArgs Ubezpieczenie = new PropertyChangedEventArgs("Ubezpieczenie");
        internal static readonly PropertyChangedEventArgs Usluga = new PropertyChangedEventArgs("Usluga");
        internal static readonly PropertyChangedEventArgs Uslugi = new PropertyChangedEventArgs("Uslugi");
        internal static readonly PropertyChangedEventArgs Uwagi = new PropertyChangedEventArgs("Uwagi");
        internal static readonly PropertyChangedEventArgs Wartosc = new PropertyChangedEventArgs("Wartosc");
        internal static readonly PropertyChangedEventArgs Zawartosc = new PropertyChangedEventArgs("Zawartosc");
        internal static readonly PropertyChangedEventArgs ZwrotDokumentow = new PropertyChangedEventArgs("ZwrotDokumentow");
        internal static readonly PropertyChangedEventArgs format = new PropertyChangedEventArgs("format");
        internal static readonly PropertyChangedEventArgs kategoria = new PropertyChangedEventArgs("kategoria");
        internal static readonly PropertyChangedEventArgs masa = new PropertyChangedEventArgs("masa");
        internal static readonly PropertyChangedEventArgs zawartosc = new PropertyChangedEventArgs("zawartosc");
    }
}
