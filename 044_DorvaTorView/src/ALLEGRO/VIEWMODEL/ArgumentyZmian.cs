using System.ComponentModel;

namespace DorvaTor.View.ALLEGRO.VIEWMODEL
{
    /// <summary>
    /// Gotowe argumenty zdarzenia PropertyChanged, po jednym na właściwość; nazwa pola jest nazwą właściwości.
    /// </summary>
    internal static class ArgumentyZmian
    {
        internal static readonly PropertyChangedEventArgs DataDo = new PropertyChangedEventArgs("DataDo");
        internal static readonly PropertyChangedEventArgs DataOd = new PropertyChangedEventArgs("DataOd");
        internal static readonly PropertyChangedEventArgs DostepneFunkcjeModulu = new PropertyChangedEventArgs("DostepneFunkcjeModulu");
        internal static readonly PropertyChangedEventArgs DostepneKonta = new PropertyChangedEventArgs("DostepneKonta");
        internal static readonly PropertyChangedEventArgs DostepneMetodyEksportu = new PropertyChangedEventArgs("DostepneMetodyEksportu");
        internal static readonly PropertyChangedEventArgs EksportWybranego = new PropertyChangedEventArgs("EksportWybranego");
        internal static readonly PropertyChangedEventArgs EksportWybranegoEdycja = new PropertyChangedEventArgs("EksportWybranegoEdycja");
        internal static readonly PropertyChangedEventArgs Filtry = new PropertyChangedEventArgs("Filtry");
        internal static readonly PropertyChangedEventArgs FiltryDaty = new PropertyChangedEventArgs("FiltryDaty");
        internal static readonly PropertyChangedEventArgs MetodyMenuKontekstowego = new PropertyChangedEventArgs("MetodyMenuKontekstowego");
        internal static readonly PropertyChangedEventArgs OdswiezTransakcje = new PropertyChangedEventArgs("OdswiezTransakcje");
        internal static readonly PropertyChangedEventArgs OdswiezZaznaczoneZamowienia = new PropertyChangedEventArgs("OdswiezZaznaczoneZamowienia");
        internal static readonly PropertyChangedEventArgs ParametryWyszukiwania = new PropertyChangedEventArgs("ParametryWyszukiwania");
        internal static readonly PropertyChangedEventArgs PobierzNoweTransakcje = new PropertyChangedEventArgs("PobierzNoweTransakcje");
        internal static readonly PropertyChangedEventArgs PobierzZapisaneTransakcje = new PropertyChangedEventArgs("PobierzZapisaneTransakcje");
        internal static readonly PropertyChangedEventArgs PrzekazInfoOPrzesylkachDoWybranego = new PropertyChangedEventArgs("PrzekazInfoOPrzesylkachDoWybranego");
        internal static readonly PropertyChangedEventArgs PrzygotujListyZbiorczo = new PropertyChangedEventArgs("PrzygotujListyZbiorczo");
        internal static readonly PropertyChangedEventArgs UstawieniaMapowaniaOpakowan = new PropertyChangedEventArgs("UstawieniaMapowaniaOpakowan");
        internal static readonly PropertyChangedEventArgs WidocznoscZakresDat = new PropertyChangedEventArgs("WidocznoscZakresDat");
        internal static readonly PropertyChangedEventArgs WybranaTransakcja = new PropertyChangedEventArgs("WybranaTransakcja");
        internal static readonly PropertyChangedEventArgs WybraneKonto = new PropertyChangedEventArgs("WybraneKonto");
        internal static readonly PropertyChangedEventArgs WyswietloneTransakcje = new PropertyChangedEventArgs("WyswietloneTransakcje");
        internal static readonly PropertyChangedEventArgs ZaznaczoneTransakcje = new PropertyChangedEventArgs("ZaznaczoneTransakcje");
        internal static readonly PropertyChangedEventArgs ZmienStatusWybranegoZamowienia = new PropertyChangedEventArgs("ZmienStatusWybranegoZamowienia");
        internal static readonly PropertyChangedEventArgs ZmienStatusZaznaczonychZamowien = new PropertyChangedEventArgs("ZmienStatusZaznaczonychZamowien");
        internal static readonly PropertyChangedEventArgs ZmienWidocznoscFiltraDaty = new PropertyChangedEventArgs("ZmienWidocznoscFiltraDaty");
    }
}
