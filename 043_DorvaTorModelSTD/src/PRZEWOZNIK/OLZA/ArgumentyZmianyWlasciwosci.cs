/*
 * Keeps one ready PropertyChangedEventArgs per Olza property name, in the same pattern as the JAS
 * set. All 32 are created together, at the latest when the first one is read. Since PropertyName
 * is read-only, one instance can be shared by every PropertyChanged call for that name. Entries
 * are in alphabetical order.
 */
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.OLZA
{
    /// <summary>
    /// Gotowe argumenty zdarzenia PropertyChanged, po jednym na właściwość; nazwa pola jest nazwą
    /// właściwości.
    /// </summary>
    internal static class ArgumentyZmianyWlasciwosci
    {
        /// <summary>
        /// Each literal must equal its property's name exactly, case included, because a listener
        /// matches the name it receives against the property it watches. Renaming a property means
        /// editing its literal here by hand.
        /// </summary>
        public static readonly PropertyChangedEventArgs Adres = new PropertyChangedEventArgs("Adres");
        public static readonly PropertyChangedEventArgs AwizacjaSm2 = new PropertyChangedEventArgs("AwizacjaSm2");
        public static readonly PropertyChangedEventArgs Delivery10S10 = new PropertyChangedEventArgs("Delivery10S10");
        public static readonly PropertyChangedEventArgs Delivery12S12 = new PropertyChangedEventArgs("Delivery12S12");
        public static readonly PropertyChangedEventArgs Email = new PropertyChangedEventArgs("Email");
        public static readonly PropertyChangedEventArgs ExchangeXS = new PropertyChangedEventArgs("ExchangeXS");
        public static readonly PropertyChangedEventArgs ExpressT12 = new PropertyChangedEventArgs("ExpressT12");
        public static readonly PropertyChangedEventArgs IdNadawcy = new PropertyChangedEventArgs("IdNadawcy");
        public static readonly PropertyChangedEventArgs IdOlza = new PropertyChangedEventArgs("IdOlza");
        public static readonly PropertyChangedEventArgs IdPrzewoznika = new PropertyChangedEventArgs("IdPrzewoznika");
        /// <summary>
        /// KodKraju, KodPocztowy, Miasto, Adres, Region, KodPunktu, Email, Telefon and
        /// OsobaKontaktowa share names with OdbiorcaOlza properties, whose setters build their own
        /// args with nameof rather than taking these.
        /// </summary>
        public static readonly PropertyChangedEventArgs KodKraju = new PropertyChangedEventArgs("KodKraju");
        public static readonly PropertyChangedEventArgs KodPocztowy = new PropertyChangedEventArgs("KodPocztowy");
        public static readonly PropertyChangedEventArgs KodPunktu = new PropertyChangedEventArgs("KodPunktu");
        public static readonly PropertyChangedEventArgs KwotaPobrania = new PropertyChangedEventArgs("KwotaPobrania");
        public static readonly PropertyChangedEventArgs LiczbaPaczek = new PropertyChangedEventArgs("LiczbaPaczek");
        public static readonly PropertyChangedEventArgs Miasto = new PropertyChangedEventArgs("Miasto");
        /// <summary>
        /// Raising one of these tells listeners only that the named property itself changed.
        /// Changes inside a held object such as an OdbiorcaOlza reach them through that object's
        /// own PropertyChanged event.
        /// </summary>
        public static readonly PropertyChangedEventArgs Nadawca = new PropertyChangedEventArgs("Nadawca");
        public static readonly PropertyChangedEventArgs Nazwa = new PropertyChangedEventArgs("Nazwa");
        public static readonly PropertyChangedEventArgs NumerReferencyjny = new PropertyChangedEventArgs("NumerReferencyjny");
        /// <summary>
        /// Imie, Nazwisko and ZwrotDoMagazynu have no entry here, so anything raising those names
        /// has to create its own args.
        /// </summary>
        public static readonly PropertyChangedEventArgs Odbiorca = new PropertyChangedEventArgs("Odbiorca");
        public static readonly PropertyChangedEventArgs OpisPrzesylki = new PropertyChangedEventArgs("OpisPrzesylki");
        public static readonly PropertyChangedEventArgs OsobaKontaktowa = new PropertyChangedEventArgs("OsobaKontaktowa");
        public static readonly PropertyChangedEventArgs PaczkaGabarytowaCsp = new PropertyChangedEventArgs("PaczkaGabarytowaCsp");
        public static readonly PropertyChangedEventArgs PalletDelivery = new PropertyChangedEventArgs("PalletDelivery");
        public static readonly PropertyChangedEventArgs Przewoznik = new PropertyChangedEventArgs("Przewoznik");
        public static readonly PropertyChangedEventArgs ReferencjaPobrania = new PropertyChangedEventArgs("ReferencjaPobrania");
        public static readonly PropertyChangedEventArgs Region = new PropertyChangedEventArgs("Region");
        public static readonly PropertyChangedEventArgs SaturdaySat = new PropertyChangedEventArgs("SaturdaySat");
        public static readonly PropertyChangedEventArgs Telefon = new PropertyChangedEventArgs("Telefon");
        public static readonly PropertyChangedEventArgs TypPrzesylki = new PropertyChangedEventArgs("TypPrzesylki");
        public static readonly PropertyChangedEventArgs Ubezpieczenie = new PropertyChangedEventArgs("Ubezpieczenie");
        /// <summary>
        /// Read-only static fields: the references cannot be swapped after type initialization, so
        /// every user shares the same instances.
        /// </summary>
        public static readonly PropertyChangedEventArgs WagaPaczek = new PropertyChangedEventArgs("WagaPaczek");
    }
}
