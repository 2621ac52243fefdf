/*
 * Provides shared PropertyChangedEventArgs instances for setters to pass to their PropertyChanged
 * raisers. Each field's name comes from nameof of the field itself, so the field name is the
 * property name that listeners receive. The class is internal, so only this assembly can use the
 * instances, and the type initializer creates all of them before first use. The fields are kept in
 * ordinal alphabetical order.
 */
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK
{
    /// <summary>
    /// Shared change notices of the carriers' shipment, parcel, account and settings classes, one
    /// per property name, so setters do not allocate a new one on every change.
    /// </summary>
    internal static class ArgumentyZmian
    {
        /// <summary>
        /// nameof is resolved at compile time to the bare identifier, so this instance reports
        /// "AdresNadawcy" with no reflection at run time.
        /// </summary>
        public static readonly PropertyChangedEventArgs AdresNadawcy = new PropertyChangedEventArgs(nameof(AdresNadawcy));
        public static readonly PropertyChangedEventArgs AdresOdbiorcy = new PropertyChangedEventArgs(nameof(AdresOdbiorcy));
        public static readonly PropertyChangedEventArgs AdresPaczkomatu = new PropertyChangedEventArgs(nameof(AdresPaczkomatu));
        public static readonly PropertyChangedEventArgs AdresPodjecia = new PropertyChangedEventArgs(nameof(AdresPodjecia));
        /// <summary>
        /// The raised name is exactly the field name as spelled, so a field and the property it
        /// reports must be spelled alike.
        /// </summary>
        public static readonly PropertyChangedEventArgs AutoLabels = new PropertyChangedEventArgs(nameof(AutoLabels));
        public static readonly PropertyChangedEventArgs CzyDataPodjecia = new PropertyChangedEventArgs(nameof(CzyDataPodjecia));
        public static readonly PropertyChangedEventArgs DaneNadawcy = new PropertyChangedEventArgs(nameof(DaneNadawcy));
        public static readonly PropertyChangedEventArgs DataPodjecia = new PropertyChangedEventArgs(nameof(DataPodjecia));
        public static readonly PropertyChangedEventArgs DoGodziny = new PropertyChangedEventArgs(nameof(DoGodziny));
        public static readonly PropertyChangedEventArgs DoreczenieDoSieciHandlowej = new PropertyChangedEventArgs(nameof(DoreczenieDoSieciHandlowej));
        public static readonly PropertyChangedEventArgs DoreczenieNaAdresPrywatny = new PropertyChangedEventArgs(nameof(DoreczenieNaAdresPrywatny));
        /// <summary>
        /// DrukarkaDpp and DrukarkaLp differ only in their suffix. A setter that passes the wrong
        /// one reports the other property as changed, and the compiler cannot catch that.
        /// </summary>
        public static readonly PropertyChangedEventArgs DrukarkaDpp = new PropertyChangedEventArgs(nameof(DrukarkaDpp));
        public static readonly PropertyChangedEventArgs DrukarkaLp = new PropertyChangedEventArgs(nameof(DrukarkaLp));
        public static readonly PropertyChangedEventArgs DrukujEtykietePoEksporcie = new PropertyChangedEventArgs(nameof(DrukujEtykietePoEksporcie));
        public static readonly PropertyChangedEventArgs EmailNadawcy = new PropertyChangedEventArgs(nameof(EmailNadawcy));
        public static readonly PropertyChangedEventArgs EmailOdbiorcy = new PropertyChangedEventArgs(nameof(EmailOdbiorcy));
        public static readonly PropertyChangedEventArgs Format = new PropertyChangedEventArgs(nameof(Format));
        /// <summary>
        /// The args carry only the name, never the old or new value, so listeners must read the
        /// current value from the sender.
        /// </summary>
        public static readonly PropertyChangedEventArgs Haslo = new PropertyChangedEventArgs(nameof(Haslo));
        /// <summary>
        /// Id reports the name "Id" only. The Id-prefixed fields that follow are separate instances
        /// with their own names.
        /// </summary>
        public static readonly PropertyChangedEventArgs Id = new PropertyChangedEventArgs(nameof(Id));
        public static readonly PropertyChangedEventArgs IdGls = new PropertyChangedEventArgs(nameof(IdGls));
        public static readonly PropertyChangedEventArgs IdHistorii = new PropertyChangedEventArgs(nameof(IdHistorii));
        public static readonly PropertyChangedEventArgs IdKomunikatu = new PropertyChangedEventArgs(nameof(IdKomunikatu));
        public static readonly PropertyChangedEventArgs IdListu = new PropertyChangedEventArgs(nameof(IdListu));
        public static readonly PropertyChangedEventArgs IdPlatnosciAllegro = new PropertyChangedEventArgs(nameof(IdPlatnosciAllegro));
        public static readonly PropertyChangedEventArgs IdPrzygotowalni = new PropertyChangedEventArgs(nameof(IdPrzygotowalni));
        public static readonly PropertyChangedEventArgs IdUzytkownikaAllegro = new PropertyChangedEventArgs(nameof(IdUzytkownikaAllegro));
        public static readonly PropertyChangedEventArgs IdWPrzygotowanych = new PropertyChangedEventArgs(nameof(IdWPrzygotowanych));
        /// <summary>
        /// One instance covers exactly one name. When a change affects two properties, the setter
        /// has to raise two of these instances.
        /// </summary>
        public static readonly PropertyChangedEventArgs IloscKont = new PropertyChangedEventArgs(nameof(IloscKont));
        public static readonly PropertyChangedEventArgs KluczApi = new PropertyChangedEventArgs(nameof(KluczApi));
        public static readonly PropertyChangedEventArgs KodNadania = new PropertyChangedEventArgs(nameof(KodNadania));
        public static readonly PropertyChangedEventArgs Konta = new PropertyChangedEventArgs(nameof(Konta));
        public static readonly PropertyChangedEventArgs KonwertujCodNaCdx = new PropertyChangedEventArgs(nameof(KonwertujCodNaCdx));
        /// <summary>
        /// Field names must be unique within the class, so two properties of the same name share
        /// one instance even when they live in different classes.
        /// </summary>
        public static readonly PropertyChangedEventArgs KwotaPobrania = new PropertyChangedEventArgs(nameof(KwotaPobrania));
        public static readonly PropertyChangedEventArgs KwotaUbezpieczenia = new PropertyChangedEventArgs(nameof(KwotaUbezpieczenia));
        public static readonly PropertyChangedEventArgs LiczbaPaczek = new PropertyChangedEventArgs(nameof(LiczbaPaczek));
        public static readonly PropertyChangedEventArgs Login = new PropertyChangedEventArgs(nameof(Login));
        public static readonly PropertyChangedEventArgs Mpk = new PropertyChangedEventArgs(nameof(Mpk));
        /// <summary>
        /// NaDzien sorts before NadanieWPaczkomacie because the order is ordinal and an upper-case
        /// D comes before a lower-case d.
        /// </summary>
        public static readonly PropertyChangedEventArgs NaDzien = new PropertyChangedEventArgs(nameof(NaDzien));
        public static readonly PropertyChangedEventArgs NadanieWPaczkomacie = new PropertyChangedEventArgs(nameof(NadanieWPaczkomacie));
        public static readonly PropertyChangedEventArgs Nadawca = new PropertyChangedEventArgs(nameof(Nadawca));
        public static readonly PropertyChangedEventArgs Numer = new PropertyChangedEventArgs(nameof(Numer));
        public static readonly PropertyChangedEventArgs NumerKuriera = new PropertyChangedEventArgs(nameof(NumerKuriera));
        public static readonly PropertyChangedEventArgs NumerReferencyjny = new PropertyChangedEventArgs(nameof(NumerReferencyjny));
        public static readonly PropertyChangedEventArgs NumerTelefonuOdbiorcy = new PropertyChangedEventArgs(nameof(NumerTelefonuOdbiorcy));
        public static readonly PropertyChangedEventArgs NumerZewnetrzny = new PropertyChangedEventArgs(nameof(NumerZewnetrzny));
        /// <summary>
        /// Because the instances are shared, reference equality between two args only tells that
        /// the same field was passed, not which sender raised it.
        /// </summary>
        public static readonly PropertyChangedEventArgs Odbiorca = new PropertyChangedEventArgs(nameof(Odbiorca));
        public static readonly PropertyChangedEventArgs OpisZawartosci = new PropertyChangedEventArgs(nameof(OpisZawartosci));
        public static readonly PropertyChangedEventArgs Paczkomat = new PropertyChangedEventArgs(nameof(Paczkomat));
        public static readonly PropertyChangedEventArgs PaczkomatAlternatywny = new PropertyChangedEventArgs(nameof(PaczkomatAlternatywny));
        public static readonly PropertyChangedEventArgs PaczkomatNadawcy = new PropertyChangedEventArgs(nameof(PaczkomatNadawcy));
        public static readonly PropertyChangedEventArgs PaletaNextDay = new PropertyChangedEventArgs(nameof(PaletaNextDay));
        public static readonly PropertyChangedEventArgs PlacowkaOdbioru = new PropertyChangedEventArgs(nameof(PlacowkaOdbioru));
        public static readonly PropertyChangedEventArgs Pobranie = new PropertyChangedEventArgs(nameof(Pobranie));
        public static readonly PropertyChangedEventArgs Podpaczki = new PropertyChangedEventArgs(nameof(Podpaczki));
        /// <summary>
        /// This name is reported exactly as spelled here, so the matching property must use the
        /// same spelling.
        /// </summary>
        public static readonly PropertyChangedEventArgs PotwierdzeneiDoreczeniaSms = new PropertyChangedEventArgs(nameof(PotwierdzeneiDoreczeniaSms));
        public static readonly PropertyChangedEventArgs PotwierdzenieDorNaEmail = new PropertyChangedEventArgs(nameof(PotwierdzenieDorNaEmail));
        public static readonly PropertyChangedEventArgs PunktOdbioru = new PropertyChangedEventArgs(nameof(PunktOdbioru));
        public static readonly PropertyChangedEventArgs Referencja = new PropertyChangedEventArgs(nameof(Referencja));
        public static readonly PropertyChangedEventArgs ReferencjaPobrania = new PropertyChangedEventArgs(nameof(ReferencjaPobrania));
        public static readonly PropertyChangedEventArgs SerwisSms = new PropertyChangedEventArgs(nameof(SerwisSms));
        public static readonly PropertyChangedEventArgs TypPaczki = new PropertyChangedEventArgs(nameof(TypPaczki));
        /// <summary>
        /// The fields are readonly, so a setter cannot swap in a different instance; the only way
        /// to add a name is to add a field.
        /// </summary>
        public static readonly PropertyChangedEventArgs Uslugi = new PropertyChangedEventArgs(nameof(Uslugi));
        public static readonly PropertyChangedEventArgs UstawieniaWydruku = new PropertyChangedEventArgs(nameof(UstawieniaWydruku));
        public static readonly PropertyChangedEventArgs Uwagi = new PropertyChangedEventArgs(nameof(Uwagi));
        public static readonly PropertyChangedEventArgs Waga = new PropertyChangedEventArgs(nameof(Waga));
        public static readonly PropertyChangedEventArgs WalutaPobrania = new PropertyChangedEventArgs(nameof(WalutaPobrania));
        public static readonly PropertyChangedEventArgs WysylajDppNaDrukarke = new PropertyChangedEventArgs(nameof(WysylajDppNaDrukarke));
        public static readonly PropertyChangedEventArgs WysylajEtykieteNaDrukarke = new PropertyChangedEventArgs(nameof(WysylajEtykieteNaDrukarke));
        /// <summary>
        /// Adding a field in its alphabetical place keeps the list easy to scan; a duplicate name
        /// is rejected by the compiler.
        /// </summary>
        public static readonly PropertyChangedEventArgs Zastrzezenie = new PropertyChangedEventArgs(nameof(Zastrzezenie));
        public static readonly PropertyChangedEventArgs Zawartosc = new PropertyChangedEventArgs(nameof(Zawartosc));
        /// <summary>
        /// Last entry; a new name that sorts after this one goes below it.
        /// </summary>
        public static readonly PropertyChangedEventArgs ZwrotDokumentow = new PropertyChangedEventArgs(nameof(ZwrotDokumentow));
    }
}
