/*
 * Supplies shared argument objects for a long list of property names, all built by the static
 * initialiser in one pass before any field is first read. After that the same object goes to every
 * handler of every notification with that name. Several names exist in more than one case form,
 * such as Ponadgabaryt beside PonadGabaryt and masa beside Masa; each pair holds two distinct
 * strings and stands for two different property names.
 */
using System.ComponentModel;

namespace DorvaTor.Model
{
    /// <summary>
    /// Shared PropertyChangedEventArgs, one per notified property name, so a notification does not
    /// allocate new event args each time. The field name is the property name.
    /// </summary>
    internal static class PropertyChangedArgs
    {
        /// <summary>
        /// The fields follow ordinal order, which ranks every upper-case ASCII letter before every
        /// lower-case one, so a new entry can be placed by that rule.
        /// </summary>
        public static readonly PropertyChangedEventArgs Adres = new PropertyChangedEventArgs("Adres");
        /// <summary>
        /// CzyDoreczenieWDniu and DoreczenieWDniu further down are two names; a change to one does
        /// not announce the other.
        /// </summary>
        public static readonly PropertyChangedEventArgs CzyDoreczenieWDniu = new PropertyChangedEventArgs("CzyDoreczenieWDniu");
        public static readonly PropertyChangedEventArgs CzyZwrotna = new PropertyChangedEventArgs("CzyZwrotna");
        public static readonly PropertyChangedEventArgs DataOdbioru = new PropertyChangedEventArgs("DataOdbioru");
        public static readonly PropertyChangedEventArgs DoRakWlasnych = new PropertyChangedEventArgs("DoRakWlasnych");
        public static readonly PropertyChangedEventArgs DokumentDoZwrotu = new PropertyChangedEventArgs("DokumentDoZwrotu");
        public static readonly PropertyChangedEventArgs DoreczenieW24h = new PropertyChangedEventArgs("DoreczenieW24h");
        public static readonly PropertyChangedEventArgs DoreczenieWDniu = new PropertyChangedEventArgs("DoreczenieWDniu");
        public static readonly PropertyChangedEventArgs DoreczenieWSobote = new PropertyChangedEventArgs("DoreczenieWSobote");
        public static readonly PropertyChangedEventArgs Ekspres = new PropertyChangedEventArgs("Ekspres");
        public static readonly PropertyChangedEventArgs Epo = new PropertyChangedEventArgs("Epo");
        public static readonly PropertyChangedEventArgs Exchange = new PropertyChangedEventArgs("Exchange");
        /// <summary>
        /// Format here and format near the end differ only in case; a class raising Format must
        /// pass this field, because the lower-case one announces a different property.
        /// </summary>
        public static readonly PropertyChangedEventArgs Format = new PropertyChangedEventArgs("Format");
        public static readonly PropertyChangedEventArgs FormatEtykiety = new PropertyChangedEventArgs("FormatEtykiety");
        public static readonly PropertyChangedEventArgs GodzinaDoreczenia = new PropertyChangedEventArgs("GodzinaDoreczenia");
        public static readonly PropertyChangedEventArgs IdDokumentyZwrotneAdresy = new PropertyChangedEventArgs("IdDokumentyZwrotneAdresy");
        /// <summary>
        /// The string copies the field name, its capital letters included.
        /// </summary>
        public static readonly PropertyChangedEventArgs IdShpX = new PropertyChangedEventArgs("IdShpX");
        public static readonly PropertyChangedEventArgs IdTransakcjiAllegro = new PropertyChangedEventArgs("IdTransakcjiAllegro");
        public static readonly PropertyChangedEventArgs IdUzytkownikaAllegro = new PropertyChangedEventArgs("IdUzytkownikaAllegro");
        public static readonly PropertyChangedEventArgs Ilosc = new PropertyChangedEventArgs("Ilosc");
        /// <summary>
        /// Konta also exists in PropertyChangedEventArgsCache as a separate object; both carry the
        /// same PropertyName, so a listener reading the name cannot tell which one was passed.
        /// </summary>
        public static readonly PropertyChangedEventArgs Konta = new PropertyChangedEventArgs("Konta");
        public static readonly PropertyChangedEventArgs KopertaValrovia = new PropertyChangedEventArgs("KopertaValrovia");
        public static readonly PropertyChangedEventArgs KwotaPobrania = new PropertyChangedEventArgs("KwotaPobrania");
        public static readonly PropertyChangedEventArgs KwotaUbezpieczenia = new PropertyChangedEventArgs("KwotaUbezpieczenia");
        public static readonly PropertyChangedEventArgs LiczbaPaczek = new PropertyChangedEventArgs("LiczbaPaczek");
        /// <summary>
        /// Masa is capitalised; the masa field further down carries a different string and serves a
        /// property spelled in lower case.
        /// </summary>
        public static readonly PropertyChangedEventArgs Masa = new PropertyChangedEventArgs("Masa");
        public static readonly PropertyChangedEventArgs Nadawca = new PropertyChangedEventArgs("Nadawca");
        public static readonly PropertyChangedEventArgs NumerPrzesylkiKlienta = new PropertyChangedEventArgs("NumerPrzesylkiKlienta");
        public static readonly PropertyChangedEventArgs NumerReferencyjny = new PropertyChangedEventArgs("NumerReferencyjny");
        public static readonly PropertyChangedEventArgs Obszar = new PropertyChangedEventArgs("Obszar");
        public static readonly PropertyChangedEventArgs OdbiorWSobote = new PropertyChangedEventArgs("OdbiorWSobote");
        public static readonly PropertyChangedEventArgs Odbiorca = new PropertyChangedEventArgs("Odbiorca");
        public static readonly PropertyChangedEventArgs Odleglosc = new PropertyChangedEventArgs("Odleglosc");
        public static readonly PropertyChangedEventArgs Ostroznie = new PropertyChangedEventArgs("Ostroznie");
        /// <summary>
        /// PickAndReturn and PickAndReturnData are separate names, as are the two PickAndShip
        /// entries; changing one property raises only its own notification unless the raising code
        /// sends both.
        /// </summary>
        public static readonly PropertyChangedEventArgs PickAndReturn = new PropertyChangedEventArgs("PickAndReturn");
        public static readonly PropertyChangedEventArgs PickAndReturnData = new PropertyChangedEventArgs("PickAndReturnData");
        public static readonly PropertyChangedEventArgs PickAndShip = new PropertyChangedEventArgs("PickAndShip");
        public static readonly PropertyChangedEventArgs PickAndShipData = new PropertyChangedEventArgs("PickAndShipData");
        public static readonly PropertyChangedEventArgs Placowka = new PropertyChangedEventArgs("Placowka");
        public static readonly PropertyChangedEventArgs Pobranie = new PropertyChangedEventArgs("Pobranie");
        public static readonly PropertyChangedEventArgs Podpaczki = new PropertyChangedEventArgs("Podpaczki");
        /// <summary>
        /// Both spellings sit side by side and are not interchangeable: a handler testing ordinally
        /// for "Ponadgabaryt" ignores an event carrying "PonadGabaryt".
        /// </summary>
        public static readonly PropertyChangedEventArgs PonadGabaryt = new PropertyChangedEventArgs("PonadGabaryt");
        public static readonly PropertyChangedEventArgs Ponadgabaryt = new PropertyChangedEventArgs("Ponadgabaryt");
        public static readonly PropertyChangedEventArgs PotwierdzenieOdbioru = new PropertyChangedEventArgs("PotwierdzenieOdbioru");
        public static readonly PropertyChangedEventArgs PreawizacjaNumer = new PropertyChangedEventArgs("PreawizacjaNumer");
        public static readonly PropertyChangedEventArgs PreawizacjaSms = new PropertyChangedEventArgs("PreawizacjaSms");
        public static readonly PropertyChangedEventArgs PunktNadania = new PropertyChangedEventArgs("PunktNadania");
        public static readonly PropertyChangedEventArgs PunktOdbioru = new PropertyChangedEventArgs("PunktOdbioru");
        public static readonly PropertyChangedEventArgs Referencja = new PropertyChangedEventArgs("Referencja");
        public static readonly PropertyChangedEventArgs ReferencjaPobrania = new PropertyChangedEventArgs("ReferencjaPobrania");
        public static readonly PropertyChangedEventArgs Sposob = new PropertyChangedEventArgs("Sposob");
        public static readonly PropertyChangedEventArgs SposobNadania = new PropertyChangedEventArgs("SposobNadania");
        public static readonly PropertyChangedEventArgs SprawdzenieZawartosciPrzezOdbiorce = new PropertyChangedEventArgs("SprawdzenieZawartosciPrzezOdbiorce");
        public static readonly PropertyChangedEventArgs SubPrzesylki = new PropertyChangedEventArgs("SubPrzesylki");
        public static readonly PropertyChangedEventArgs Ubezpieczenie = new PropertyChangedEventArgs("Ubezpieczenie");
        /// <summary>
        /// Usluga and Uslugi differ by one final letter; taking the wrong field raises a
        /// notification for the other property.
        /// </summary>
        public static readonly PropertyChangedEventArgs Usluga = new PropertyChangedEventArgs("Usluga");
        public static readonly PropertyChangedEventArgs Uslugi = new PropertyChangedEventArgs("Uslugi");
        public static readonly PropertyChangedEventArgs Uwagi = new PropertyChangedEventArgs("Uwagi");
        public static readonly PropertyChangedEventArgs Wartosc = new PropertyChangedEventArgs("Wartosc");
        /// <summary>
        /// Zawartosc and the lower-case zawartosc at the end are two strings; only an exact,
        /// case-matching comparison decides which property a listener reacts to.
        /// </summary>
        public static readonly PropertyChangedEventArgs Zawartosc = new PropertyChangedEventArgs("Zawartosc");
        public static readonly PropertyChangedEventArgs ZwrotDokumentow = new PropertyChangedEventArgs("ZwrotDokumentow");
        /// <summary>
        /// The lower-case entries come after all capitalised ones under ordinal order; they match
        /// properties whose names start with a lower-case letter.
        /// </summary>
        public static readonly PropertyChangedEventArgs format = new PropertyChangedEventArgs("format");
        public static readonly PropertyChangedEventArgs kategoria = new PropertyChangedEventArgs("kategoria");
        public static readonly PropertyChangedEventArgs masa = new PropertyChangedEventArgs("masa");
        public static readonly PropertyChangedEventArgs zawartosc = new PropertyChangedEventArgs("zawartosc");
    }
}
