/*
 * Turns a Subiekt GT document into a WZA shipment message, reading most values through attribute
 * selections in the settings and the rest from the account and the delivery address. Konwertuj
 * fills source data, sender and pickup place, then cash on delivery, recipient and parcels, and
 * only then asks for the service id, which depends on the recipient's country and the
 * cash-on-delivery flag. The account's API flag decides where description and declared value go:
 * on the whole shipment as insurance, or repeated on each parcel. Subclasses call Konwertuj and
 * then adjust the result.
 */
using System.Collections.Generic;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;
using DorvaTor.View.PRZEWOZNIK.WZA;

namespace DorvaTor.SUBIEKT_GT.DO_WZA
{
    public abstract class SubiektGtDoWzaBase
    {
        private readonly IWindowService _windowService;

        public SubiektGtDoWzaBase(IWindowService windowService)
        {
            _windowService = windowService;
        }

        public ListWza Konwertuj(DokumentSubiektGT dokument, SubiektGtDoWzaUstawieniaBase ustawienia, KontoWza konto, MetodaEksportuEnum metoda)
        {
            AtrybutySubiektGtService atrybuty = new AtrybutySubiektGtService();

            ListWza wiadomosc = new ListWza();
            wiadomosc.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), konto);
            wiadomosc.MetodaEksportu = metoda;

            wiadomosc.Guid = AllegroHelpers.GenerujUuid();
            wiadomosc.Nadawca = SerializacjaXml.KlonujSerializujac(konto.Nadawca);
            wiadomosc.MiejscePodjecia = SerializacjaXml.KlonujSerializujac(konto.MiejscePodjecia);
            string idPunktuMiejscaPodjecia = atrybuty.GetTekst(dokument, ustawienia.IdPunktuMiejscaPodjecia);
            // A pickup point id from the document is used only when the account's pickup place has
            // none, so an id set on the account wins.
            if (!string.IsNullOrEmpty(idPunktuMiejscaPodjecia) && string.IsNullOrEmpty(wiadomosc.MiejscePodjecia.IdPunktuOdbioru))
            {
                wiadomosc.MiejscePodjecia.IdPunktuOdbioru = idPunktuMiejscaPodjecia;
            }

            // Pobranie and Odbiorca must be filled before the service choice below, which reads
            // CzyPobraniowy() and the recipient's country code.
            wiadomosc.Pobranie = GetPobranie(dokument, ustawienia);
            wiadomosc.Odbiorca = GetOdbiorca(dokument);
            wiadomosc.Paczki = GetPaczki(dokument, ustawienia, atrybuty, konto.CzyNoweAPI);
            wiadomosc.Referencja = atrybuty.GetTekst(dokument, ustawienia.Referencja);
            if (!string.IsNullOrEmpty(wiadomosc.Referencja))
            {
                // Only a non-empty reference goes through Standaryzuj with '-' as its character
                // argument; null or empty stays as read.
                wiadomosc.Referencja = wiadomosc.Referencja.Standaryzuj(true, '-');
            }

            // A method without a service of its own (Brak) never asks for a service id; every
            // method of the catalogue may open a window to choose one.
            if (metoda != MetodaEksportuEnum.Brak)
            {
                WyborUslugWzaService wyborUslugWzaService = new WyborUslugWzaService(_windowService);
                wiadomosc.IdUslugi = wyborUslugWzaService.GetIdUslugi(konto, metoda, wiadomosc.CzyPobraniowy(), wiadomosc.Odbiorca.Adres.KodKraju);
            }

            if (konto.CzyNoweAPI)
            {
                wiadomosc.OpisPrzesylki = atrybuty.GetTekst(dokument, ustawienia.OpisPaczki);
                wiadomosc.Ubezpieczenie = new KwotaWza();
                wiadomosc.Ubezpieczenie.Wartosc = atrybuty.GetRzeczywista(dokument, ustawienia.WartoscPaczki);
                // With no currency attribute defined, the document's currency is used, and PLN
                // when that is blank.
                wiadomosc.Ubezpieczenie.Waluta = ustawienia.WalutaWartosciPaczki.CzyZdefiniowane() ? atrybuty.GetTekst(dokument, ustawienia.WalutaWartosciPaczki) : GetWalutaDokumentu(dokument.Waluta);
            }

            return wiadomosc;
        }

        private PobranieWza GetPobranie(DokumentSubiektGT dokument, SubiektGtDoWzaUstawieniaBase ustawienia)
        {
            PobranieWza pobranie = new PobranieWza();
            pobranie.Kwota = new KwotaWza();
            // Pobranie is always built, even when KwotaPobrania is zero; amount and currency come
            // from the document, account number and owner from the settings.
            pobranie.Kwota.Wartosc = dokument.KwotaPobrania;
            pobranie.Kwota.Waluta = GetWalutaDokumentu(dokument.Waluta);
            pobranie.NumerKonta = ustawienia.NumerRachunku;
            pobranie.WlasicielKonta = ustawienia.WlascicielKonta;
            return pobranie;
        }

        private string GetWalutaDokumentu(string dokumentWaluta)
        {
            // Null, empty and whitespace-only values all give PLN; for example " " gives PLN while
            // "EUR" stays EUR.
            if (string.IsNullOrWhiteSpace(dokumentWaluta))
            {
                return "PLN";
            }

            return dokumentWaluta;
        }

        private List<PaczkaWza> GetPaczki(DokumentSubiektGT dokument, SubiektGtDoWzaUstawieniaBase ustawienia, AtrybutySubiektGtService atrybuty, bool czyNoweApi)
        {
            List<PaczkaWza> listaPaczek = new List<PaczkaWza>();
            // A count of zero or less gives an empty list; otherwise every parcel gets the same
            // weight and default type and dimensions, so 3 gives three identical parcels.
            int liczbaPaczek = atrybuty.GetCalkowita(dokument, ustawienia.LiczbaPaczek);
            for (int i = 0; i < liczbaPaczek; i++)
            {
                PaczkaWza paczka = new PaczkaWza();
                paczka.Typ = ustawienia.DomyslnyTypPaczki;
                paczka.Waga = atrybuty.GetRzeczywista(dokument, ustawienia.Waga);
                paczka.Dlugosc = ustawienia.DomyslnaDlugosc;
                paczka.Szerokosc = ustawienia.DomyslnaSzerokosc;
                paczka.Wysokosc = ustawienia.DomyslnaWysokosc;

                // Under the old API the description and value are repeated on every parcel; under
                // the new one Konwertuj puts them on the shipment instead.
                if (!czyNoweApi)
                {
                    paczka.Opis = atrybuty.GetTekst(dokument, ustawienia.OpisPaczki);
                    paczka.Wartosc = new KwotaWza();
                    paczka.Wartosc.Wartosc = atrybuty.GetRzeczywista(dokument, ustawienia.WartoscPaczki);
                    paczka.Wartosc.Waluta = ustawienia.WalutaWartosciPaczki.CzyZdefiniowane() ? atrybuty.GetTekst(dokument, ustawienia.WalutaWartosciPaczki) : GetWalutaDokumentu(dokument.Waluta);
                }

                listaPaczek.Add(paczka);
            }

            return listaPaczek;
        }

        private KontrahentWza GetOdbiorca(DokumentSubiektGT dokument)
        {
            AdresSubiektGt adres = dokument.AdresDostawy;

            // The single delivery name fills both company name and surname.
            KontrahentWza kontrahent = new KontrahentWza() { NazwaFirmy = adres.Nazwa, Nazwisko = adres.Nazwa, Email = adres.Email, Telefon = adres.Telefon };

            AdresWza adresWza = new AdresWza();
            // Street, house number and flat number are joined into one street line.
            adresWza.Ulica = StringUtilsStd.GetUlicaZNumerem(adres.Ulica, adres.NumerDomu, adres.NumerLokalu);
            adresWza.KodKraju = adres.KodKraju;
            adresWza.Miasto = adres.Miasto;
            adresWza.KodPocztowy = adres.KodPocztowy;
            kontrahent.Adres = adresWza;

            return kontrahent;
        }
    }
}
