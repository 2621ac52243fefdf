/*
 * Turns a stored Allegro checkout form row into the TransakcjaDoWyswietleniaRest shape used for
 * display. It fills the payment, delivery, account, buyer address and pickup point parts from
 * flat, prefixed columns. The class has no access modifier, so it is internal to its assembly.
 */
using DorvaTor.Model.ALLEGRO.ENUMS;
using DorvaTor.Model.ALLEGRO.MODEL;
using DorvaTor.Model.Baza.DbModels;

namespace DorvaTor.Model.Baza.KONWERTERY
{
    class TransakcjaDoWyswietleniaRestKonwerter
    {
        public static TransakcjaDoWyswietleniaRest Konwertuj(AllegroCheckoutform rekord)
        {
            // Missing amounts become 0 through GetValueOrDefault, and only the exact text "1"
            // marks a VAT invoice request.
            TransakcjaDoWyswietleniaRest transakcja = new TransakcjaDoWyswietleniaRest()
            {
                ID = rekord.Id,
                DataZapisu = rekord.DataUtworzenia,
                IdFormularza = rekord.IdFod,
                IdKupujacego = rekord.KupujacyId,
                LoginKupujacego = rekord.KupujacyLogin,
                EmailKupujacego = rekord.KupujacyEmail,
                LacznaCena = rekord.DoZaplatyKwota.GetValueOrDefault(),
                KosztDostawy = rekord.KosztDostawyKwota.GetValueOrDefault(),
                CzyFakturaVat = rekord.CzyFaktura == "1",
                WiadomoscDlaSprzedajacego = rekord.Wiadomosc
            };

            // A null payment type becomes 0 before the enum cast, so it maps to whichever
            // TypPlatnosciAllegro member has the value 0.
            transakcja.TypMetodyPlatnosci = (TypPlatnosciAllegro)(rekord.PlaTyp ?? 0);
            transakcja.IdPlatnosci = rekord.PlaId;
            transakcja.KwotaWplacona = rekord.PlaWplaconoKwota.GetValueOrDefault();

            transakcja.IdSposobuDostawy = rekord.SposDostawyId;
            transakcja.SposobDostawy = rekord.SposDostawyNazwa;

            // IdKonta falls back to 0 when null, and NazwaKonta is set to an empty string, because
            // the row carries no account name.
            transakcja.IdKonta = rekord.IdKonta.GetValueOrDefault();
            transakcja.NazwaKonta = string.Empty;

            // The address and pickup point objects are always created, even when every Adr or
            // PktOdb column is null, so callers get non-null sub-objects and must check their
            // fields instead.
            transakcja.AdresKupujacego = new AdresAllegroRest();
            transakcja.AdresKupujacego.NazwaFirmy = rekord.AdrNazwa;
            transakcja.AdresKupujacego.Nazwisko = rekord.AdrNazwisko;
            transakcja.AdresKupujacego.Imie = rekord.AdrImie;
            transakcja.AdresKupujacego.KodKraju = rekord.AdrKraj;
            transakcja.AdresKupujacego.KodPocztowy = rekord.AdrKodPoczt;
            transakcja.AdresKupujacego.Miejscowosc = rekord.AdrMiejscowosc;
            transakcja.AdresKupujacego.Ulica = rekord.AdrUlica;
            transakcja.AdresKupujacego.Telefon = rekord.AdrTelefon;


            transakcja.PunktOdbioru = new PunktOdbioruAllegro();
            transakcja.PunktOdbioru.Id = rekord.PktOdbId;
            transakcja.PunktOdbioru.Nazwa = rekord.PktOdbNazwa;
            transakcja.PunktOdbioru.Opis = rekord.PktOdbOpis;
            transakcja.PunktOdbioru.KodPocztowy = rekord.PktOdbKodPoczt;
            transakcja.PunktOdbioru.Miejscowosc = rekord.PktOdbMiejscowosc;
            transakcja.PunktOdbioru.Ulica = rekord.PktOdbUlica;

            return transakcja;
        }
    }
}
