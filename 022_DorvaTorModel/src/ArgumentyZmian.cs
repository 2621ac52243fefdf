/*
 * Holds one ready event-args object per property name, created once when the class is first used
 * and handed to every PropertyChanged raise that names that property. Each string must equal the
 * property name it reports, because listeners read PropertyName to decide what changed. A field
 * holding some other text would send wrong notifications. The class is internal, so only this
 * assembly can use these instances. The Apaczka classes shown here do not use them and build new
 * args on each change.
 */
using System.ComponentModel;

namespace DorvaTor.Model
{
    /// <summary>
    /// Shared PropertyChangedEventArgs, one per notified property name, so a notification does not
    /// allocate new event args each time. The field name is the property name.
    /// </summary>
    internal static class ArgumentyZmian
    {
        /// <summary>
        /// PropertyName has no setter, so one instance can go to every listener without any of them
        /// altering it for the others; a renamed property needs its string here changed too, or
        /// listeners receive the old name.
        /// </summary>
        public static readonly PropertyChangedEventArgs AdresNadawcy = new PropertyChangedEventArgs("AdresNadawcy");
        public static readonly PropertyChangedEventArgs AdresOdbiorcy = new PropertyChangedEventArgs("AdresOdbiorcy");
        public static readonly PropertyChangedEventArgs AdresPaczkomatu = new PropertyChangedEventArgs("AdresPaczkomatu");
        public static readonly PropertyChangedEventArgs AdresPodjecia = new PropertyChangedEventArgs("AdresPodjecia");
        public static readonly PropertyChangedEventArgs AutoLabels = new PropertyChangedEventArgs("AutoLabels");
        /// <summary>
        /// The flag and the date have separate entries, and one event names one property, so
        /// changing both takes two raises.
        /// </summary>
        public static readonly PropertyChangedEventArgs CzyDataPodjecia = new PropertyChangedEventArgs("CzyDataPodjecia");
        public static readonly PropertyChangedEventArgs DaneNadawcy = new PropertyChangedEventArgs("DaneNadawcy");
        public static readonly PropertyChangedEventArgs DataPodjecia = new PropertyChangedEventArgs("DataPodjecia");
        public static readonly PropertyChangedEventArgs DoGodziny = new PropertyChangedEventArgs("DoGodziny");
        public static readonly PropertyChangedEventArgs DoreczenieDoSieciHandlowej = new PropertyChangedEventArgs("DoreczenieDoSieciHandlowej");
        public static readonly PropertyChangedEventArgs DoreczenieNaAdresPrywatny = new PropertyChangedEventArgs("DoreczenieNaAdresPrywatny");
        /// <summary>
        /// Entries are sorted by name, not by owning class, so related names such as these printer
        /// settings and the WysylajDpp and WysylajEtykiete entries below sit apart.
        /// </summary>
        public static readonly PropertyChangedEventArgs DrukarkaDpp = new PropertyChangedEventArgs("DrukarkaDpp");
        public static readonly PropertyChangedEventArgs DrukarkaLp = new PropertyChangedEventArgs("DrukarkaLp");
        public static readonly PropertyChangedEventArgs DrukujEtykietePoEksporcie = new PropertyChangedEventArgs("DrukujEtykietePoEksporcie");
        public static readonly PropertyChangedEventArgs EmailNadawcy = new PropertyChangedEventArgs("EmailNadawcy");
        public static readonly PropertyChangedEventArgs EmailOdbiorcy = new PropertyChangedEventArgs("EmailOdbiorcy");
        public static readonly PropertyChangedEventArgs Format = new PropertyChangedEventArgs("Format");
        /// <summary>
        /// Haslo, Id, KluczApi and Login match property names of KontoApaczka, which still creates
        /// its own args through CallerMemberName instead of using these.
        /// </summary>
        public static readonly PropertyChangedEventArgs Haslo = new PropertyChangedEventArgs("Haslo");
        /// <summary>
        /// Id here and ID in ArgumentyZdarzen differ only in case, so they are separate names; a
        /// listener comparing PropertyName with ordinal string equality tells them apart.
        /// </summary>
        public static readonly PropertyChangedEventArgs Id = new PropertyChangedEventArgs("Id");
        public static readonly PropertyChangedEventArgs IdGls = new PropertyChangedEventArgs("IdGls");
        public static readonly PropertyChangedEventArgs IdHistorii = new PropertyChangedEventArgs("IdHistorii");
        public static readonly PropertyChangedEventArgs IdKomunikatu = new PropertyChangedEventArgs("IdKomunikatu");
        public static readonly PropertyChangedEventArgs IdListu = new PropertyChangedEventArgs("IdListu");
        public static readonly PropertyChangedEventArgs IdPlatnosciAllegro = new PropertyChangedEventArgs("IdPlatnosciAllegro");
        public static readonly PropertyChangedEventArgs IdPrzygotowalni = new PropertyChangedEventArgs("IdPrzygotowalni");
        public static readonly PropertyChangedEventArgs IdUzytkownikaAllegro = new PropertyChangedEventArgs("IdUzytkownikaAllegro");
        public static readonly PropertyChangedEventArgs IdWPrzygotowanych = new PropertyChangedEventArgs("IdWPrzygotowanych");
        public static readonly PropertyChangedEventArgs IloscKont = new PropertyChangedEventArgs("IloscKont");
        public static readonly PropertyChangedEventArgs KluczApi = new PropertyChangedEventArgs("KluczApi");
        public static readonly PropertyChangedEventArgs KodNadania = new PropertyChangedEventArgs("KodNadania");
        public static readonly PropertyChangedEventArgs Konta = new PropertyChangedEventArgs("Konta");
        public static readonly PropertyChangedEventArgs KonwertujCodNaCdx = new PropertyChangedEventArgs("KonwertujCodNaCdx");
        /// <summary>
        /// KwotaPobrania, WalutaPobrania and ReferencjaPobrania, with Pobranie itself, are four
        /// separate names; a listener watching one of them sees nothing for the others.
        /// </summary>
        public static readonly PropertyChangedEventArgs KwotaPobrania = new PropertyChangedEventArgs("KwotaPobrania");
        public static readonly PropertyChangedEventArgs KwotaUbezpieczenia = new PropertyChangedEventArgs("KwotaUbezpieczenia");
        public static readonly PropertyChangedEventArgs LiczbaPaczek = new PropertyChangedEventArgs("LiczbaPaczek");
        public static readonly PropertyChangedEventArgs Login = new PropertyChangedEventArgs("Login");
        public static readonly PropertyChangedEventArgs Mpk = new PropertyChangedEventArgs("Mpk");
        public static readonly PropertyChangedEventArgs NaDzien = new PropertyChangedEventArgs("NaDzien");
        public static readonly PropertyChangedEventArgs NadanieWPaczkomacie = new PropertyChangedEventArgs("NadanieWPaczkomacie");
        public static readonly PropertyChangedEventArgs Nadawca = new PropertyChangedEventArgs("Nadawca");
        /// <summary>
        /// Numer, NumerKuriera, NumerReferencyjny, NumerZewnetrzny and Referencja are distinct
        /// strings; using one field to raise a change of another property reports the wrong name.
        /// </summary>
        public static readonly PropertyChangedEventArgs Numer = new PropertyChangedEventArgs("Numer");
        public static readonly PropertyChangedEventArgs NumerKuriera = new PropertyChangedEventArgs("NumerKuriera");
        public static readonly PropertyChangedEventArgs NumerReferencyjny = new PropertyChangedEventArgs("NumerReferencyjny");
        public static readonly PropertyChangedEventArgs NumerTelefonuOdbiorcy = new PropertyChangedEventArgs("NumerTelefonuOdbiorcy");
        public static readonly PropertyChangedEventArgs NumerZewnetrzny = new PropertyChangedEventArgs("NumerZewnetrzny");
        public static readonly PropertyChangedEventArgs Odbiorca = new PropertyChangedEventArgs("Odbiorca");
        public static readonly PropertyChangedEventArgs OpisZawartosci = new PropertyChangedEventArgs("OpisZawartosci");
        /// <summary>
        /// Each paczkomat entry carries its own name, and none stands in for another, so a listener
        /// must watch each one it needs.
        /// </summary>
        public static readonly PropertyChangedEventArgs Paczkomat = new PropertyChangedEventArgs("Paczkomat");
        public static readonly PropertyChangedEventArgs PaczkomatAlternatywny = new PropertyChangedEventArgs("PaczkomatAlternatywny");
        public static readonly PropertyChangedEventArgs PaczkomatNadawcy = new PropertyChangedEventArgs("PaczkomatNadawcy");
        public static readonly PropertyChangedEventArgs PaletaNextDay = new PropertyChangedEventArgs("PaletaNextDay");
        public static readonly PropertyChangedEventArgs PlacowkaOdbioru = new PropertyChangedEventArgs("PlacowkaOdbioru");
        public static readonly PropertyChangedEventArgs Pobranie = new PropertyChangedEventArgs("Pobranie");
        public static readonly PropertyChangedEventArgs Podpaczki = new PropertyChangedEventArgs("Podpaczki");
        public static readonly PropertyChangedEventArgs PotwierdzeneiDoreczeniaSms = new PropertyChangedEventArgs("PotwierdzeneiDoreczeniaSms");
        public static readonly PropertyChangedEventArgs PotwierdzenieDorNaEmail = new PropertyChangedEventArgs("PotwierdzenieDorNaEmail");
        public static readonly PropertyChangedEventArgs PunktOdbioru = new PropertyChangedEventArgs("PunktOdbioru");
        public static readonly PropertyChangedEventArgs Referencja = new PropertyChangedEventArgs("Referencja");
        public static readonly PropertyChangedEventArgs ReferencjaPobrania = new PropertyChangedEventArgs("ReferencjaPobrania");
        public static readonly PropertyChangedEventArgs SerwisSms = new PropertyChangedEventArgs("SerwisSms");
        public static readonly PropertyChangedEventArgs TypPaczki = new PropertyChangedEventArgs("TypPaczki");
        public static readonly PropertyChangedEventArgs Uslugi = new PropertyChangedEventArgs("Uslugi");
        public static readonly PropertyChangedEventArgs UstawieniaWydruku = new PropertyChangedEventArgs("UstawieniaWydruku");
        public static readonly PropertyChangedEventArgs Uwagi = new PropertyChangedEventArgs("Uwagi");
        /// <summary>
        /// Waga also exists in ArgumentyZdarzen as a separate instance with the same name, so a
        /// listener cannot tell from the args which class created them.
        /// </summary>
        public static readonly PropertyChangedEventArgs Waga = new PropertyChangedEventArgs("Waga");
        public static readonly PropertyChangedEventArgs WalutaPobrania = new PropertyChangedEventArgs("WalutaPobrania");
        public static readonly PropertyChangedEventArgs WysylajDppNaDrukarke = new PropertyChangedEventArgs("WysylajDppNaDrukarke");
        public static readonly PropertyChangedEventArgs WysylajEtykieteNaDrukarke = new PropertyChangedEventArgs("WysylajEtykieteNaDrukarke");
        public static readonly PropertyChangedEventArgs Zastrzezenie = new PropertyChangedEventArgs("Zastrzezenie");
        public static readonly PropertyChangedEventArgs Zawartosc = new PropertyChangedEventArgs("Zawartosc");
        /// <summary>
        /// A new entry needs the same text in its field name and its string, like every entry above
        /// it.
        /// </summary>
        public static readonly PropertyChangedEventArgs ZwrotDokumentow = new PropertyChangedEventArgs("ZwrotDokumentow");
    }
}
