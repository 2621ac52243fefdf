using System.ComponentModel;

namespace DorvaTor.Model
{
    /// <summary>
    /// Argumenty zdarzenia PropertyChanged tworzone raz dla każdej nazwy właściwości, której używają klasy tego zestawu.
    /// </summary>
    internal static class EventArgsCache
    {
        internal static readonly PropertyChangedEventArgs Adres = new PropertyChangedEventArgs("Adres");
        internal static readonly PropertyChangedEventArgs AwizacjaTelefiniczna = new PropertyChangedEventArgs("AwizacjaTelefiniczna");
        internal static readonly PropertyChangedEventArgs CODExpress = new PropertyChangedEventArgs("CODExpress");
        internal static readonly PropertyChangedEventArgs CzyDomyslnyNiestandard = new PropertyChangedEventArgs("CzyDomyslnyNiestandard");
        internal static readonly PropertyChangedEventArgs CzyFirma = new PropertyChangedEventArgs("CzyFirma");
        internal static readonly PropertyChangedEventArgs CzyNiestandardowa = new PropertyChangedEventArgs("CzyNiestandardowa");
        internal static readonly PropertyChangedEventArgs CzyStalaLiczba = new PropertyChangedEventArgs("CzyStalaLiczba");
        internal static readonly PropertyChangedEventArgs DispatchId = new PropertyChangedEventArgs("DispatchId");
        internal static readonly PropertyChangedEventArgs DispatchNumer = new PropertyChangedEventArgs("DispatchNumer");
        internal static readonly PropertyChangedEventArgs Dlugosc = new PropertyChangedEventArgs("Dlugosc");
        internal static readonly PropertyChangedEventArgs DoRakWlasnych = new PropertyChangedEventArgs("DoRakWlasnych");
        internal static readonly PropertyChangedEventArgs DomyslnaLiczbaOpakowan = new PropertyChangedEventArgs("DomyslnaLiczbaOpakowan");
        internal static readonly PropertyChangedEventArgs Domyslne = new PropertyChangedEventArgs("Domyslne");
        internal static readonly PropertyChangedEventArgs DomyslneWymiary = new PropertyChangedEventArgs("DomyslneWymiary");
        internal static readonly PropertyChangedEventArgs DomyslnyKodKraju = new PropertyChangedEventArgs("DomyslnyKodKraju");
        internal static readonly PropertyChangedEventArgs DomyslnyTypPaczki = new PropertyChangedEventArgs("DomyslnyTypPaczki");
        internal static readonly PropertyChangedEventArgs DomyslnyTypUslugi = new PropertyChangedEventArgs("DomyslnyTypUslugi");
        internal static readonly PropertyChangedEventArgs DomyslnyTypUslugiZagranicznej = new PropertyChangedEventArgs("DomyslnyTypUslugiZagranicznej");
        internal static readonly PropertyChangedEventArgs DoreczenieDoOsPrywatnej = new PropertyChangedEventArgs("DoreczenieDoOsPrywatnej");
        internal static readonly PropertyChangedEventArgs DoreczenieNaSobote = new PropertyChangedEventArgs("DoreczenieNaSobote");
        internal static readonly PropertyChangedEventArgs DostarczenieWlasne = new PropertyChangedEventArgs("DostarczenieWlasne");
        internal static readonly PropertyChangedEventArgs DostawaWSobote = new PropertyChangedEventArgs("DostawaWSobote");
        internal static readonly PropertyChangedEventArgs DrukujEtykietyWJadnymPliku = new PropertyChangedEventArgs("DrukujEtykietyWJadnymPliku");
        internal static readonly PropertyChangedEventArgs Email = new PropertyChangedEventArgs("Email");
        internal static readonly PropertyChangedEventArgs ID = new PropertyChangedEventArgs("ID");
        internal static readonly PropertyChangedEventArgs Id = new PropertyChangedEventArgs("Id");
        internal static readonly PropertyChangedEventArgs IdHistorii = new PropertyChangedEventArgs("IdHistorii");
        internal static readonly PropertyChangedEventArgs IdListu = new PropertyChangedEventArgs("IdListu");
        internal static readonly PropertyChangedEventArgs InformacjaPrzedDoreczeniem = new PropertyChangedEventArgs("InformacjaPrzedDoreczeniem");
        internal static readonly PropertyChangedEventArgs InformacjaPrzedDoreczeniemTylkoDlaUslugiKrajowej = new PropertyChangedEventArgs("InformacjaPrzedDoreczeniemTylkoDlaUslugiKrajowej");
        internal static readonly PropertyChangedEventArgs Kod = new PropertyChangedEventArgs("Kod");
        internal static readonly PropertyChangedEventArgs KodKraju = new PropertyChangedEventArgs("KodKraju");
        internal static readonly PropertyChangedEventArgs KodPocztowy = new PropertyChangedEventArgs("KodPocztowy");
        internal static readonly PropertyChangedEventArgs Komentarz = new PropertyChangedEventArgs("Komentarz");
        internal static readonly PropertyChangedEventArgs KoniecZakresuOdbioru = new PropertyChangedEventArgs("KoniecZakresuOdbioru");
        internal static readonly PropertyChangedEventArgs Kwota = new PropertyChangedEventArgs("Kwota");
        internal static readonly PropertyChangedEventArgs KwotaPobrania = new PropertyChangedEventArgs("KwotaPobrania");
        internal static readonly PropertyChangedEventArgs Metoda = new PropertyChangedEventArgs("Metoda");
        internal static readonly PropertyChangedEventArgs Miasto = new PropertyChangedEventArgs("Miasto");
        internal static readonly PropertyChangedEventArgs Miejsc = new PropertyChangedEventArgs("Miejsc");
        internal static readonly PropertyChangedEventArgs Mpk = new PropertyChangedEventArgs("Mpk");
        internal static readonly PropertyChangedEventArgs Nadawca = new PropertyChangedEventArgs("Nadawca");
        internal static readonly PropertyChangedEventArgs Nazwa = new PropertyChangedEventArgs("Nazwa");
        internal static readonly PropertyChangedEventArgs NazwaUlicy = new PropertyChangedEventArgs("NazwaUlicy");
        internal static readonly PropertyChangedEventArgs Nazwisko = new PropertyChangedEventArgs("Nazwisko");
        internal static readonly PropertyChangedEventArgs Nick = new PropertyChangedEventArgs("Nick");
        internal static readonly PropertyChangedEventArgs NickKupujacego = new PropertyChangedEventArgs("NickKupujacego");
        internal static readonly PropertyChangedEventArgs Numer = new PropertyChangedEventArgs("Numer");
        internal static readonly PropertyChangedEventArgs NumerDomu = new PropertyChangedEventArgs("NumerDomu");
        internal static readonly PropertyChangedEventArgs NumerKonta = new PropertyChangedEventArgs("NumerKonta");
        internal static readonly PropertyChangedEventArgs NumerLokalu = new PropertyChangedEventArgs("NumerLokalu");
        internal static readonly PropertyChangedEventArgs NumerPaczkiKlienta = new PropertyChangedEventArgs("NumerPaczkiKlienta");
        internal static readonly PropertyChangedEventArgs NumerReferencyjny = new PropertyChangedEventArgs("NumerReferencyjny");
        internal static readonly PropertyChangedEventArgs NumerTrackingu = new PropertyChangedEventArgs("NumerTrackingu");
        internal static readonly PropertyChangedEventArgs NumerZamowienia = new PropertyChangedEventArgs("NumerZamowienia");
        internal static readonly PropertyChangedEventArgs NumeryAukcji = new PropertyChangedEventArgs("NumeryAukcji");
        internal static readonly PropertyChangedEventArgs Odbiorca = new PropertyChangedEventArgs("Odbiorca");
        internal static readonly PropertyChangedEventArgs Opis = new PropertyChangedEventArgs("Opis");
        internal static readonly PropertyChangedEventArgs PoczatekZakresuOdbioru = new PropertyChangedEventArgs("PoczatekZakresuOdbioru");
        internal static readonly PropertyChangedEventArgs PodpisOsobyDoroslej = new PropertyChangedEventArgs("PodpisOsobyDoroslej");
        internal static readonly PropertyChangedEventArgs PotwierdzenieDorEmail = new PropertyChangedEventArgs("PotwierdzenieDorEmail");
        internal static readonly PropertyChangedEventArgs PotwierdzenieDorSMS = new PropertyChangedEventArgs("PotwierdzenieDorSMS");
        internal static readonly PropertyChangedEventArgs PotwierdzeniePrzyDoreczeniu = new PropertyChangedEventArgs("PotwierdzeniePrzyDoreczeniu");
        internal static readonly PropertyChangedEventArgs Pozycje = new PropertyChangedEventArgs("Pozycje");
        internal static readonly PropertyChangedEventArgs Preawizacja = new PropertyChangedEventArgs("Preawizacja");
        internal static readonly PropertyChangedEventArgs PrzezOperatora = new PropertyChangedEventArgs("PrzezOperatora");
        internal static readonly PropertyChangedEventArgs Referencja = new PropertyChangedEventArgs("Referencja");
        internal static readonly PropertyChangedEventArgs RegisterNumer = new PropertyChangedEventArgs("RegisterNumer");
        internal static readonly PropertyChangedEventArgs Rodzaj = new PropertyChangedEventArgs("Rodzaj");
        internal static readonly PropertyChangedEventArgs RodzajDoreczenia = new PropertyChangedEventArgs("RodzajDoreczenia");
        internal static readonly PropertyChangedEventArgs SerwisEmail = new PropertyChangedEventArgs("SerwisEmail");
        internal static readonly PropertyChangedEventArgs SerwisSms = new PropertyChangedEventArgs("SerwisSms");
        internal static readonly PropertyChangedEventArgs StalaLiczba = new PropertyChangedEventArgs("StalaLiczba");
        internal static readonly PropertyChangedEventArgs StalyTekst = new PropertyChangedEventArgs("StalyTekst");
        internal static readonly PropertyChangedEventArgs Szerokosc = new PropertyChangedEventArgs("Szerokosc");
        internal static readonly PropertyChangedEventArgs Telefon = new PropertyChangedEventArgs("Telefon");
        internal static readonly PropertyChangedEventArgs Typ = new PropertyChangedEventArgs("Typ");
        internal static readonly PropertyChangedEventArgs TypDostawy = new PropertyChangedEventArgs("TypDostawy");
        internal static readonly PropertyChangedEventArgs TypZwrotu = new PropertyChangedEventArgs("TypZwrotu");
        internal static readonly PropertyChangedEventArgs Ubezpieczenie = new PropertyChangedEventArgs("Ubezpieczenie");
        internal static readonly PropertyChangedEventArgs Uwagi = new PropertyChangedEventArgs("Uwagi");
        internal static readonly PropertyChangedEventArgs Waga = new PropertyChangedEventArgs("Waga");
        internal static readonly PropertyChangedEventArgs WalutaPobrania = new PropertyChangedEventArgs("WalutaPobrania");
        internal static readonly PropertyChangedEventArgs Wartosc = new PropertyChangedEventArgs("Wartosc");
        internal static readonly PropertyChangedEventArgs WartoscWaluta = new PropertyChangedEventArgs("WartoscWaluta");
        internal static readonly PropertyChangedEventArgs Wymiary = new PropertyChangedEventArgs("Wymiary");
        internal static readonly PropertyChangedEventArgs Wysokosc = new PropertyChangedEventArgs("Wysokosc");
        internal static readonly PropertyChangedEventArgs ZLiczbyPozycji = new PropertyChangedEventArgs("ZLiczbyPozycji");
        internal static readonly PropertyChangedEventArgs ZwrotDokumentow = new PropertyChangedEventArgs("ZwrotDokumentow");
    }
}
