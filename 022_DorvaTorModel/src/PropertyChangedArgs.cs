using System.ComponentModel;

/// <summary>
/// Shared PropertyChangedEventArgs of this assembly's classes, one per property name, so setters do
/// not allocate a new one on every change.
/// </summary>
static class PropertyChangedArgs
{
    internal static readonly PropertyChangedEventArgs Adres = new PropertyChangedEventArgs(nameof(Adres));
    internal static readonly PropertyChangedEventArgs CzyDoreczenieWDniu = new PropertyChangedEventArgs(nameof(CzyDoreczenieWDniu));
    internal static readonly PropertyChangedEventArgs CzyZwrotna = new PropertyChangedEventArgs(nameof(CzyZwrotna));
    internal static readonly PropertyChangedEventArgs DataOdbioru = new PropertyChangedEventArgs(nameof(DataOdbioru));
    internal static readonly PropertyChangedEventArgs DoRakWlasnych = new PropertyChangedEventArgs(nameof(DoRakWlasnych));
    internal static readonly PropertyChangedEventArgs DokumentDoZwrotu = new PropertyChangedEventArgs(nameof(DokumentDoZwrotu));
    internal static readonly PropertyChangedEventArgs DoreczenieW24h = new PropertyChangedEventArgs(nameof(DoreczenieW24h));
    internal static readonly PropertyChangedEventArgs DoreczenieWDniu = new PropertyChangedEventArgs(nameof(DoreczenieWDniu));
    internal static readonly PropertyChangedEventArgs DoreczenieWSobote = new PropertyChangedEventArgs(nameof(DoreczenieWSobote));
    internal static readonly PropertyChangedEventArgs Ekspres = new PropertyChangedEventArgs(nameof(Ekspres));
    internal static readonly PropertyChangedEventArgs Epo = new PropertyChangedEventArgs(nameof(Epo));
    internal static readonly PropertyChangedEventArgs Exchange = new PropertyChangedEventArgs(nameof(Exchange));
    internal static readonly PropertyChangedEventArgs Format = new PropertyChangedEventArgs(nameof(Format));
    internal static readonly PropertyChangedEventArgs FormatEtykiety = new PropertyChangedEventArgs(nameof(FormatEtykiety));
    internal static readonly PropertyChangedEventArgs GodzinaDoreczenia = new PropertyChangedEventArgs(nameof(GodzinaDoreczenia));
    internal static readonly PropertyChangedEventArgs IdDokumentyZwrotneAdresy = new PropertyChangedEventArgs(nameof(IdDokumentyZwrotneAdresy));
    internal static readonly PropertyChangedEventArgs IdShpX = new PropertyChangedEventArgs(nameof(IdShpX));
    internal static readonly PropertyChangedEventArgs IdTransakcjiAllegro = new PropertyChangedEventArgs(nameof(IdTransakcjiAllegro));
    internal static readonly PropertyChangedEventArgs IdUzytkownikaAllegro = new PropertyChangedEventArgs(nameof(IdUzytkownikaAllegro));
    internal static readonly PropertyChangedEventArgs Ilosc = new PropertyChangedEventArgs(nameof(Ilosc));
    internal static readonly PropertyChangedEventArgs Konta = new PropertyChangedEventArgs(nameof(Konta));
    internal static readonly PropertyChangedEventArgs KopertaValrovia = new PropertyChangedEventArgs(nameof(KopertaValrovia));
    internal static readonly PropertyChangedEventArgs KwotaPobrania = new PropertyChangedEventArgs(nameof(KwotaPobrania));
    internal static readonly PropertyChangedEventArgs KwotaUbezpieczenia = new PropertyChangedEventArgs(nameof(KwotaUbezpieczenia));
    internal static readonly PropertyChangedEventArgs LiczbaPaczek = new PropertyChangedEventArgs(nameof(LiczbaPaczek));
    internal static readonly PropertyChangedEventArgs Masa = new PropertyChangedEventArgs(nameof(Masa));
    internal static readonly PropertyChangedEventArgs Nadawca = new PropertyChangedEventArgs(nameof(Nadawca));
    internal static readonly PropertyChangedEventArgs NumerPrzesylkiKlienta = new PropertyChangedEventArgs(nameof(NumerPrzesylkiKlienta));
    internal static readonly PropertyChangedEventArgs NumerReferencyjny = new PropertyChangedEventArgs(nameof(NumerReferencyjny));
    internal static readonly PropertyChangedEventArgs Obszar = new PropertyChangedEventArgs(nameof(Obszar));
    internal static readonly PropertyChangedEventArgs OdbiorWSobote = new PropertyChangedEventArgs(nameof(OdbiorWSobote));
    internal static readonly PropertyChangedEventArgs Odbiorca = new PropertyChangedEventArgs(nameof(Odbiorca));
    internal static readonly PropertyChangedEventArgs Odleglosc = new PropertyChangedEventArgs(nameof(Odleglosc));
    internal static readonly PropertyChangedEventArgs Ostroznie = new PropertyChangedEventArgs(nameof(Ostroznie));
    internal static readonly PropertyChangedEventArgs PickAndReturn = new PropertyChangedEventArgs(nameof(PickAndReturn));
    internal static readonly PropertyChangedEventArgs PickAndReturnData = new PropertyChangedEventArgs(nameof(PickAndReturnData));
    internal static readonly PropertyChangedEventArgs PickAndShip = new PropertyChangedEventArgs(nameof(PickAndShip));
    internal static readonly PropertyChangedEventArgs PickAndShipData = new PropertyChangedEventArgs(nameof(PickAndShipData));
    internal static readonly PropertyChangedEventArgs Placowka = new PropertyChangedEventArgs(nameof(Placowka));
    internal static readonly PropertyChangedEventArgs Pobranie = new PropertyChangedEventArgs(nameof(Pobranie));
    internal static readonly PropertyChangedEventArgs Podpaczki = new PropertyChangedEventArgs(nameof(Podpaczki));
    internal static readonly PropertyChangedEventArgs PonadGabaryt = new PropertyChangedEventArgs(nameof(PonadGabaryt));
    internal static readonly PropertyChangedEventArgs Ponadgabaryt = new PropertyChangedEventArgs(nameof(Ponadgabaryt));
    internal static readonly PropertyChangedEventArgs PotwierdzenieOdbioru = new PropertyChangedEventArgs(nameof(PotwierdzenieOdbioru));
    internal static readonly PropertyChangedEventArgs PreawizacjaNumer = new PropertyChangedEventArgs(nameof(PreawizacjaNumer));
    internal static readonly PropertyChangedEventArgs PreawizacjaSms = new PropertyChangedEventArgs(nameof(PreawizacjaSms));
    internal static readonly PropertyChangedEventArgs PunktNadania = new PropertyChangedEventArgs(nameof(PunktNadania));
    internal static readonly PropertyChangedEventArgs PunktOdbioru = new PropertyChangedEventArgs(nameof(PunktOdbioru));
    internal static readonly PropertyChangedEventArgs Referencja = new PropertyChangedEventArgs(nameof(Referencja));
    internal static readonly PropertyChangedEventArgs ReferencjaPobrania = new PropertyChangedEventArgs(nameof(ReferencjaPobrania));
    internal static readonly PropertyChangedEventArgs Sposob = new PropertyChangedEventArgs(nameof(Sposob));
    internal static readonly PropertyChangedEventArgs SposobNadania = new PropertyChangedEventArgs(nameof(SposobNadania));
    internal static readonly PropertyChangedEventArgs SprawdzenieZawartosciPrzezOdbiorce = new PropertyChangedEventArgs(nameof(SprawdzenieZawartosciPrzezOdbiorce));
    internal static readonly PropertyChangedEventArgs SubPrzesylki = new PropertyChangedEventArgs(nameof(SubPrzesylki));
    internal static readonly PropertyChangedEventArgs Ubezpieczenie = new PropertyChangedEventArgs(nameof(Ubezpieczenie));
    internal static readonly PropertyChangedEventArgs Usluga = new PropertyChangedEventArgs(nameof(Usluga));
    internal static readonly PropertyChangedEventArgs Uslugi = new PropertyChangedEventArgs(nameof(Uslugi));
    internal static readonly PropertyChangedEventArgs Uwagi = new PropertyChangedEventArgs(nameof(Uwagi));
    internal static readonly PropertyChangedEventArgs Wartosc = new PropertyChangedEventArgs(nameof(Wartosc));
    internal static readonly PropertyChangedEventArgs Zawartosc = new PropertyChangedEventArgs(nameof(Zawartosc));
    internal static readonly PropertyChangedEventArgs ZwrotDokumentow = new PropertyChangedEventArgs(nameof(ZwrotDokumentow));
    internal static readonly PropertyChangedEventArgs format = new PropertyChangedEventArgs(nameof(format));
    internal static readonly PropertyChangedEventArgs kategoria = new PropertyChangedEventArgs(nameof(kategoria));
    internal static readonly PropertyChangedEventArgs masa = new PropertyChangedEventArgs(nameof(masa));
    internal static readonly PropertyChangedEventArgs zawartosc = new PropertyChangedEventArgs(nameof(zawartosc));
}
