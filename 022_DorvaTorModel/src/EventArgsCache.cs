/*
 * Holds one PropertyChangedEventArgs per property name in static readonly fields. The type
 * initializer builds them once, the first time any field of the class is read, and each raise of
 * PropertyChanged for that name is then given the same instance. Each string is a literal rather
 * than nameof, so the compiler does not check it against any property, and renaming a property
 * means editing the literal here too. Being internal, the fields are reachable only from this
 * assembly.
 */
using System.ComponentModel;

namespace DorvaTor.Model
{
    /// <summary>
    /// Shared PropertyChangedEventArgs, one per notified property name, so a notification does not
    /// allocate new event args each time. The field name is the property name.
    /// </summary>
    internal static class EventArgsCache
    {
        /// <summary>
        /// The fields are in ordinal alphabetical order by name. The order has no effect at run
        /// time, since no initializer reads another field, so a new entry goes in its sorted place
        /// only to keep the list easy to search.
        /// </summary>
        public static readonly PropertyChangedEventArgs Adres = new PropertyChangedEventArgs("Adres");
        /// <summary>
        /// The literal must match the property name character for character. A listener that
        /// compares PropertyName with the property it watches ignores a notification whose string
        /// differs, and nothing fails at compile time or at run time.
        /// </summary>
        public static readonly PropertyChangedEventArgs AwizacjaTelefiniczna = new PropertyChangedEventArgs("AwizacjaTelefiniczna");
        /// <summary>
        /// Ordinal order puts every uppercase letter before every lowercase one, so CODExpress
        /// (second letter O) comes before CzyDomyslnyNiestandard (second letter z).
        /// </summary>
        public static readonly PropertyChangedEventArgs CODExpress = new PropertyChangedEventArgs("CODExpress");
        public static readonly PropertyChangedEventArgs CzyDomyslnyNiestandard = new PropertyChangedEventArgs("CzyDomyslnyNiestandard");
        public static readonly PropertyChangedEventArgs CzyFirma = new PropertyChangedEventArgs("CzyFirma");
        public static readonly PropertyChangedEventArgs CzyNiestandardowa = new PropertyChangedEventArgs("CzyNiestandardowa");
        public static readonly PropertyChangedEventArgs CzyStalaLiczba = new PropertyChangedEventArgs("CzyStalaLiczba");
        /// <summary>
        /// PropertyChangedEventArgs exposes PropertyName as read-only, so one shared instance can
        /// be passed by any number of objects to any number of handlers, and no handler can change
        /// the name another handler receives.
        /// </summary>
        public static readonly PropertyChangedEventArgs DispatchId = new PropertyChangedEventArgs("DispatchId");
        public static readonly PropertyChangedEventArgs DispatchNumer = new PropertyChangedEventArgs("DispatchNumer");
        public static readonly PropertyChangedEventArgs Dlugosc = new PropertyChangedEventArgs("Dlugosc");
        public static readonly PropertyChangedEventArgs DoRakWlasnych = new PropertyChangedEventArgs("DoRakWlasnych");
        public static readonly PropertyChangedEventArgs DomyslnaLiczbaOpakowan = new PropertyChangedEventArgs("DomyslnaLiczbaOpakowan");
        /// <summary>
        /// A name that is a prefix of others, as Domyslne is of DomyslneWymiary, is still a
        /// separate notification. A listener learns only the exact string passed, so raising
        /// Domyslne does not report a change to DomyslneWymiary.
        /// </summary>
        public static readonly PropertyChangedEventArgs Domyslne = new PropertyChangedEventArgs("Domyslne");
        public static readonly PropertyChangedEventArgs DomyslneWymiary = new PropertyChangedEventArgs("DomyslneWymiary");
        public static readonly PropertyChangedEventArgs DomyslnyKodKraju = new PropertyChangedEventArgs("DomyslnyKodKraju");
        public static readonly PropertyChangedEventArgs DomyslnyTypPaczki = new PropertyChangedEventArgs("DomyslnyTypPaczki");
        public static readonly PropertyChangedEventArgs DomyslnyTypUslugi = new PropertyChangedEventArgs("DomyslnyTypUslugi");
        public static readonly PropertyChangedEventArgs DomyslnyTypUslugiZagranicznej = new PropertyChangedEventArgs("DomyslnyTypUslugiZagranicznej");
        public static readonly PropertyChangedEventArgs DoreczenieDoOsPrywatnej = new PropertyChangedEventArgs("DoreczenieDoOsPrywatnej");
        public static readonly PropertyChangedEventArgs DoreczenieNaSobote = new PropertyChangedEventArgs("DoreczenieNaSobote");
        public static readonly PropertyChangedEventArgs DostarczenieWlasne = new PropertyChangedEventArgs("DostarczenieWlasne");
        public static readonly PropertyChangedEventArgs DostawaWSobote = new PropertyChangedEventArgs("DostawaWSobote");
        public static readonly PropertyChangedEventArgs DrukujEtykietyWJadnymPliku = new PropertyChangedEventArgs("DrukujEtykietyWJadnymPliku");
        public static readonly PropertyChangedEventArgs Email = new PropertyChangedEventArgs("Email");
        /// <summary>
        /// ID and Id are two entries because the names differ in case. A handler comparing
        /// PropertyName ordinally treats them as different properties, so the raising code must
        /// pick the one that matches its own property's casing.
        /// </summary>
        public static readonly PropertyChangedEventArgs ID = new PropertyChangedEventArgs("ID");
        public static readonly PropertyChangedEventArgs Id = new PropertyChangedEventArgs("Id");
        public static readonly PropertyChangedEventArgs IdHistorii = new PropertyChangedEventArgs("IdHistorii");
        public static readonly PropertyChangedEventArgs IdListu = new PropertyChangedEventArgs("IdListu");
        public static readonly PropertyChangedEventArgs InformacjaPrzedDoreczeniem = new PropertyChangedEventArgs("InformacjaPrzedDoreczeniem");
        /// <summary>
        /// A long name costs nothing extra, because the string is stored once in the args object
        /// and reused by reference on every raise.
        /// </summary>
        public static readonly PropertyChangedEventArgs InformacjaPrzedDoreczeniemTylkoDlaUslugiKrajowej = new PropertyChangedEventArgs("InformacjaPrzedDoreczeniemTylkoDlaUslugiKrajowej");
        public static readonly PropertyChangedEventArgs Kod = new PropertyChangedEventArgs("Kod");
        public static readonly PropertyChangedEventArgs KodKraju = new PropertyChangedEventArgs("KodKraju");
        /// <summary>
        /// Kod, KodKraju and KodPocztowy sit next to each other because each longer name starts
        /// with the shorter one, and in ordinal order a prefix sorts before any name that extends
        /// it.
        /// </summary>
        public static readonly PropertyChangedEventArgs KodPocztowy = new PropertyChangedEventArgs("KodPocztowy");
        public static readonly PropertyChangedEventArgs Komentarz = new PropertyChangedEventArgs("Komentarz");
        public static readonly PropertyChangedEventArgs KoniecZakresuOdbioru = new PropertyChangedEventArgs("KoniecZakresuOdbioru");
        public static readonly PropertyChangedEventArgs Kwota = new PropertyChangedEventArgs("Kwota");
        public static readonly PropertyChangedEventArgs KwotaPobrania = new PropertyChangedEventArgs("KwotaPobrania");
        /// <summary>
        /// None of these fields holds an empty or null name, which INotifyPropertyChanged listeners
        /// commonly read as all properties changed, so every cached args names exactly one
        /// property.
        /// </summary>
        public static readonly PropertyChangedEventArgs Metoda = new PropertyChangedEventArgs("Metoda");
        public static readonly PropertyChangedEventArgs Miasto = new PropertyChangedEventArgs("Miasto");
        public static readonly PropertyChangedEventArgs Miejsc = new PropertyChangedEventArgs("Miejsc");
        public static readonly PropertyChangedEventArgs Mpk = new PropertyChangedEventArgs("Mpk");
        public static readonly PropertyChangedEventArgs Nadawca = new PropertyChangedEventArgs("Nadawca");
        public static readonly PropertyChangedEventArgs Nazwa = new PropertyChangedEventArgs("Nazwa");
        public static readonly PropertyChangedEventArgs NazwaUlicy = new PropertyChangedEventArgs("NazwaUlicy");
        public static readonly PropertyChangedEventArgs Nazwisko = new PropertyChangedEventArgs("Nazwisko");
        public static readonly PropertyChangedEventArgs Nick = new PropertyChangedEventArgs("Nick");
        public static readonly PropertyChangedEventArgs NickKupujacego = new PropertyChangedEventArgs("NickKupujacego");
        /// <summary>
        /// Numer and the other Numer-prefixed names are independent entries, so a class that has
        /// several of them raises each one separately when each one changes.
        /// </summary>
        public static readonly PropertyChangedEventArgs Numer = new PropertyChangedEventArgs("Numer");
        public static readonly PropertyChangedEventArgs NumerDomu = new PropertyChangedEventArgs("NumerDomu");
        public static readonly PropertyChangedEventArgs NumerKonta = new PropertyChangedEventArgs("NumerKonta");
        public static readonly PropertyChangedEventArgs NumerLokalu = new PropertyChangedEventArgs("NumerLokalu");
        public static readonly PropertyChangedEventArgs NumerPaczkiKlienta = new PropertyChangedEventArgs("NumerPaczkiKlienta");
        public static readonly PropertyChangedEventArgs NumerReferencyjny = new PropertyChangedEventArgs("NumerReferencyjny");
        public static readonly PropertyChangedEventArgs NumerTrackingu = new PropertyChangedEventArgs("NumerTrackingu");
        public static readonly PropertyChangedEventArgs NumerZamowienia = new PropertyChangedEventArgs("NumerZamowienia");
        public static readonly PropertyChangedEventArgs NumeryAukcji = new PropertyChangedEventArgs("NumeryAukcji");
        public static readonly PropertyChangedEventArgs Odbiorca = new PropertyChangedEventArgs("Odbiorca");
        public static readonly PropertyChangedEventArgs Opis = new PropertyChangedEventArgs("Opis");
        public static readonly PropertyChangedEventArgs PoczatekZakresuOdbioru = new PropertyChangedEventArgs("PoczatekZakresuOdbioru");
        public static readonly PropertyChangedEventArgs PodpisOsobyDoroslej = new PropertyChangedEventArgs("PodpisOsobyDoroslej");
        public static readonly PropertyChangedEventArgs PotwierdzenieDorEmail = new PropertyChangedEventArgs("PotwierdzenieDorEmail");
        public static readonly PropertyChangedEventArgs PotwierdzenieDorSMS = new PropertyChangedEventArgs("PotwierdzenieDorSMS");
        public static readonly PropertyChangedEventArgs PotwierdzeniePrzyDoreczeniu = new PropertyChangedEventArgs("PotwierdzeniePrzyDoreczeniu");
        /// <summary>
        /// The args carry only the name, not the new value, so a listener reads the value from the
        /// sender after the event. That is what lets one instance serve every value the property
        /// takes.
        /// </summary>
        public static readonly PropertyChangedEventArgs Pozycje = new PropertyChangedEventArgs("Pozycje");
        public static readonly PropertyChangedEventArgs Preawizacja = new PropertyChangedEventArgs("Preawizacja");
        public static readonly PropertyChangedEventArgs PrzezOperatora = new PropertyChangedEventArgs("PrzezOperatora");
        public static readonly PropertyChangedEventArgs Referencja = new PropertyChangedEventArgs("Referencja");
        public static readonly PropertyChangedEventArgs RegisterNumer = new PropertyChangedEventArgs("RegisterNumer");
        public static readonly PropertyChangedEventArgs Rodzaj = new PropertyChangedEventArgs("Rodzaj");
        public static readonly PropertyChangedEventArgs RodzajDoreczenia = new PropertyChangedEventArgs("RodzajDoreczenia");
        public static readonly PropertyChangedEventArgs SerwisEmail = new PropertyChangedEventArgs("SerwisEmail");
        public static readonly PropertyChangedEventArgs SerwisSms = new PropertyChangedEventArgs("SerwisSms");
        /// <summary>
        /// The fields are readonly, so no reference can be swapped after type initialization, and a
        /// different name needs a new field rather than a reassignment.
        /// </summary>
        public static readonly PropertyChangedEventArgs StalaLiczba = new PropertyChangedEventArgs("StalaLiczba");
        public static readonly PropertyChangedEventArgs StalyTekst = new PropertyChangedEventArgs("StalyTekst");
        public static readonly PropertyChangedEventArgs Szerokosc = new PropertyChangedEventArgs("Szerokosc");
        public static readonly PropertyChangedEventArgs Telefon = new PropertyChangedEventArgs("Telefon");
        public static readonly PropertyChangedEventArgs Typ = new PropertyChangedEventArgs("Typ");
        public static readonly PropertyChangedEventArgs TypDostawy = new PropertyChangedEventArgs("TypDostawy");
        public static readonly PropertyChangedEventArgs TypZwrotu = new PropertyChangedEventArgs("TypZwrotu");
        public static readonly PropertyChangedEventArgs Ubezpieczenie = new PropertyChangedEventArgs("Ubezpieczenie");
        public static readonly PropertyChangedEventArgs Uwagi = new PropertyChangedEventArgs("Uwagi");
        /// <summary>
        /// Removing a field breaks compilation of every raise that names it, which makes those uses
        /// easy to find. The literal inside, by contrast, can be changed without any compile error.
        /// </summary>
        public static readonly PropertyChangedEventArgs Waga = new PropertyChangedEventArgs("Waga");
        public static readonly PropertyChangedEventArgs WalutaPobrania = new PropertyChangedEventArgs("WalutaPobrania");
        public static readonly PropertyChangedEventArgs Wartosc = new PropertyChangedEventArgs("Wartosc");
        public static readonly PropertyChangedEventArgs WartoscWaluta = new PropertyChangedEventArgs("WartoscWaluta");
        public static readonly PropertyChangedEventArgs Wymiary = new PropertyChangedEventArgs("Wymiary");
        public static readonly PropertyChangedEventArgs Wysokosc = new PropertyChangedEventArgs("Wysokosc");
        public static readonly PropertyChangedEventArgs ZLiczbyPozycji = new PropertyChangedEventArgs("ZLiczbyPozycji");
        /// <summary>
        /// This is the last entry in ordinal order: ZLiczbyPozycji sorts before ZwrotDokumentow
        /// because uppercase L precedes lowercase w.
        /// </summary>
        public static readonly PropertyChangedEventArgs ZwrotDokumentow = new PropertyChangedEventArgs("ZwrotDokumentow");
    }
}
