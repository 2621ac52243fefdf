using System.ComponentModel;

namespace DorvaTor.Model
{
    /// <summary>
    /// Argumenty zdarzenia PropertyChanged tworzone raz dla każdej nazwy właściwości, której używają klasy tego zestawu.
    /// </summary>
    internal static class ArgumentyZmian
    {
        internal static readonly PropertyChangedEventArgs AdresNadawcy = new PropertyChangedEventArgs("AdresNadawcy");
        internal static readonly PropertyChangedEventArgs AdresOdbiorcy = new PropertyChangedEventArgs("AdresOdbiorcy");
        internal static readonly PropertyChangedEventArgs AdresPaczkomatu = new PropertyChangedEventArgs("AdresPaczkomatu");
        internal static readonly PropertyChangedEventArgs AdresPodjecia = new PropertyChangedEventArgs("AdresPodjecia");
        internal static readonly PropertyChangedEventArgs AutoLabels = new PropertyChangedEventArgs("AutoLabels");
        internal static readonly PropertyChangedEventArgs CzyDataPodjecia = new PropertyChangedEventArgs("CzyDataPodjecia");
        internal static readonly PropertyChangedEventArgs DaneNadawcy = new PropertyChangedEventArgs("DaneNadawcy");
        internal static readonly PropertyChangedEventArgs DataPodjecia = new PropertyChangedEventArgs("DataPodjecia");
        internal static readonly PropertyChangedEventArgs DoGodziny = new PropertyChangedEventArgs("DoGodziny");
        internal static readonly PropertyChangedEventArgs DoreczenieDoSieciHandlowej = new PropertyChangedEventArgs("DoreczenieDoSieciHandlowej");
        internal static readonly PropertyChangedEventArgs DoreczenieNaAdresPrywatny = new PropertyChangedEventArgs("DoreczenieNaAdresPrywatny");
        internal static readonly PropertyChangedEventArgs DrukarkaDpp = new PropertyChangedEventArgs("DrukarkaDpp");
        internal static readonly PropertyChangedEventArgs DrukarkaLp = new PropertyChangedEventArgs("DrukarkaLp");
        internal static readonly PropertyChangedEventArgs DrukujEtykietePoEksporcie = new PropertyChangedEventArgs("DrukujEtykietePoEksporcie");
        internal static readonly PropertyChangedEventArgs EmailNadawcy = new PropertyChangedEventArgs("EmailNadawcy");
        internal static readonly PropertyChangedEventArgs EmailOdbiorcy = new PropertyChangedEventArgs("EmailOdbiorcy");
        internal static readonly PropertyChangedEventArgs Format = new PropertyChangedEventArgs("Format");
        internal static readonly PropertyChangedEventArgs Haslo = new PropertyChangedEventArgs("Haslo");
        internal static readonly PropertyChangedEventArgs Id = new PropertyChangedEventArgs("Id");
        internal static readonly PropertyChangedEventArgs IdGls = new PropertyChangedEventArgs("IdGls");
        internal static readonly PropertyChangedEventArgs IdHistorii = new PropertyChangedEventArgs("IdHistorii");
        internal static readonly PropertyChangedEventArgs IdKomunikatu = new PropertyChangedEventArgs("IdKomunikatu");
        internal static readonly PropertyChangedEventArgs IdListu = new PropertyChangedEventArgs("IdListu");
        internal static readonly PropertyChangedEventArgs IdPlatnosciAllegro = new PropertyChangedEventArgs("IdPlatnosciAllegro");
        internal static readonly PropertyChangedEventArgs IdPrzygotowalni = new PropertyChangedEventArgs("IdPrzygotowalni");
        internal static readonly PropertyChangedEventArgs IdUzytkownikaAllegro = new PropertyChangedEventArgs("IdUzytkownikaAllegro");
        internal static readonly PropertyChangedEventArgs IdWPrzygotowanych = new PropertyChangedEventArgs("IdWPrzygotowanych");
        internal static readonly PropertyChangedEventArgs IloscKont = new PropertyChangedEventArgs("IloscKont");
        internal static readonly PropertyChangedEventArgs KluczApi = new PropertyChangedEventArgs("KluczApi");
        internal static readonly PropertyChangedEventArgs KodNadania = new PropertyChangedEventArgs("KodNadania");
        internal static readonly PropertyChangedEventArgs Konta = new PropertyChangedEventArgs("Konta");
        internal static readonly PropertyChangedEventArgs KonwertujCodNaCdx = new PropertyChangedEventArgs("KonwertujCodNaCdx");
        internal static readonly PropertyChangedEventArgs KwotaPobrania = new PropertyChangedEventArgs("KwotaPobrania");
        internal static readonly PropertyChangedEventArgs KwotaUbezpieczenia = new PropertyChangedEventArgs("KwotaUbezpieczenia");
        internal static readonly PropertyChangedEventArgs LiczbaPaczek = new PropertyChangedEventArgs("LiczbaPaczek");
        internal static readonly PropertyChangedEventArgs Login = new PropertyChangedEventArgs("Login");
        internal static readonly PropertyChangedEventArgs Mpk = new PropertyChangedEventArgs("Mpk");
        internal static readonly PropertyChangedEventArgs NaDzien = new PropertyChangedEventArgs("NaDzien");
        internal static readonly PropertyChangedEventArgs NadanieWPaczkomacie = new PropertyChangedEventArgs("NadanieWPaczkomacie");
        internal static readonly PropertyChangedEventArgs Nadawca = new PropertyChangedEventArgs("Nadawca");
        internal static readonly PropertyChangedEventArgs Numer = new PropertyChangedEventArgs("Numer");
        internal static readonly PropertyChangedEventArgs NumerKuriera = new PropertyChangedEventArgs("NumerKuriera");
        internal static readonly PropertyChangedEventArgs NumerReferencyjny = new PropertyChangedEventArgs("NumerReferencyjny");
        internal static readonly PropertyChangedEventArgs NumerTelefonuOdbiorcy = new PropertyChangedEventArgs("NumerTelefonuOdbiorcy");
        internal static readonly PropertyChangedEventArgs NumerZewnetrzny = new PropertyChangedEventArgs("NumerZewnetrzny");
        internal static readonly PropertyChangedEventArgs Odbiorca = new PropertyChangedEventArgs("Odbiorca");
        internal static readonly PropertyChangedEventArgs OpisZawartosci = new PropertyChangedEventArgs("OpisZawartosci");
        internal static readonly PropertyChangedEventArgs Paczkomat = new PropertyChangedEventArgs("Paczkomat");
        internal static readonly PropertyChangedEventArgs PaczkomatAlternatywny = new PropertyChangedEventArgs("PaczkomatAlternatywny");
        internal static readonly PropertyChangedEventArgs PaczkomatNadawcy = new PropertyChangedEventArgs("PaczkomatNadawcy");
        internal static readonly PropertyChangedEventArgs PaletaNextDay = new PropertyChangedEventArgs("PaletaNextDay");
        internal static readonly PropertyChangedEventArgs PlacowkaOdbioru = new PropertyChangedEventArgs("PlacowkaOdbioru");
        internal static readonly PropertyChangedEventArgs Pobranie = new PropertyChangedEventArgs("Pobranie");
        internal static readonly PropertyChangedEventArgs Podpaczki = new PropertyChangedEventArgs("Podpaczki");
        internal static readonly PropertyChangedEventArgs PotwierdzeneiDoreczeniaSms = new PropertyChangedEventArgs("PotwierdzeneiDoreczeniaSms");
        internal static readonly PropertyChangedEventArgs PotwierdzenieDorNaEmail = new PropertyChangedEventArgs("PotwierdzenieDorNaEmail");
        internal static readonly PropertyChangedEventArgs PunktOdbioru = new PropertyChangedEventArgs("PunktOdbioru");
        internal static readonly PropertyChangedEventArgs Referencja = new PropertyChangedEventArgs("Referencja");
        internal static readonly PropertyChangedEventArgs ReferencjaPobrania = new PropertyChangedEventArgs("ReferencjaPobrania");
        internal static readonly PropertyChangedEventArgs SerwisSms = new PropertyChangedEventArgs("SerwisSms");
        internal static readonly PropertyChangedEventArgs TypPaczki = new PropertyChangedEventArgs("TypPaczki");
        internal static readonly PropertyChangedEventArgs Uslugi = new PropertyChangedEventArgs("Uslugi");
        internal static readonly PropertyChangedEventArgs UstawieniaWydruku = new PropertyChangedEventArgs("UstawieniaWydruku");
        internal static readonly PropertyChangedEventArgs Uwagi = new PropertyChangedEventArgs("Uwagi");
        internal static readonly PropertyChangedEventArgs Waga = new PropertyChangedEventArgs("Waga");
        internal static readonly PropertyChangedEventArgs WalutaPobrania = new PropertyChangedEventArgs("WalutaPobrania");
        internal static readonly PropertyChangedEventArgs WysylajDppNaDrukarke = new PropertyChangedEventArgs("WysylajDppNaDrukarke");
        internal static readonly PropertyChangedEventArgs WysylajEtykieteNaDrukarke = new PropertyChangedEventArgs("WysylajEtykieteNaDrukarke");
        internal static readonly PropertyChangedEventArgs Zastrzezenie = new PropertyChangedEventArgs("Zastrzezenie");
        internal static readonly PropertyChangedEventArgs Zawartosc = new PropertyChangedEventArgs("Zawartosc");
        internal static readonly PropertyChangedEventArgs ZwrotDokumentow = new PropertyChangedEventArgs("ZwrotDokumentow");
    }
}
