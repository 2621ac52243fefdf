/*
 * Builds an InPost ShipX courier label from one Allegro REST transaction record. The transaction
 * supplies the recipient, the cash-on-delivery amount and the parcel data. The courier settings
 * supply defaults and configure the weight, dimension, reference and insurance services. The ShipX
 * account supplies the sender and the locker-handover flag. Konwertuj fills the shipment in one
 * pass and hands parcel sizing to GetPodpaczki, which always returns exactly one parcel.
 */
using DorvaTor.Model.ALLEGRO.DO_LISTU.COMMON;
using DorvaTor.Model.ALLEGRO.MODEL;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX;
using System.Collections.Generic;

namespace DorvaTor.Model.ALLEGRO.DO_LISTU.INPOST
{
    class AllegroDoKurierInPost
    {
        internal static ListInPostShipX Konwertuj(RekordTransakcjiAllegroRest dokument, AllegroDoKurierInPostUstawienia ustawienia, KontoInPostShipX konto)
        {
            ListInPostKurier przesylka = new ListInPostKurier();
            przesylka.ZapiszDaneZrodla(dokument.GetDaneObiektuEksportowalnego(), konto);
            przesylka.MetodaEksportu = ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.InPostShipXKurier;
            przesylka.Usluga = ustawienia.DomyslnySerwis;
            przesylka.Odbiorca = AdresWysylkiDoOdbiorcaShipX.Konwertuj(dokument.Transakcja.AdresKupujacego, dokument.Transakcja.EmailKupujacego);
            przesylka.Nadawca = konto.Nadawca;
            przesylka.Podpaczki = GetPodpaczki(dokument, ustawienia);

            var opisService = new OpisService(ustawienia.Referencja);
            przesylka.Referencja = opisService.Get(dokument);

            // The account's locker-handover flag overrides the settings. DomyslnySposobNadania
            // applies only when that flag is off.
            if (konto.NadanieWPaczkomacie)
            {
                przesylka.SposobNadania = PRZEWOZNIK.INPOST_SHIPX.ENUMS.SposobNadaniaPrzesylki.NadanieWPaczkomacie;
            }
            else
            {
                przesylka.SposobNadania = ustawienia.DomyslnySposobNadania;
            }

            // Cash on delivery and insurance objects are always created, even when the computed
            // amount is zero. Both take their currency from the settings, not from the
            // transaction.
            przesylka.Pobranie = new KwotaInPost();
            przesylka.Pobranie.Kwota = dokument.Wyznaczone.KwotaPobrania;
            przesylka.Pobranie.Waluta = ustawienia.DomyslnaWaluta;

            var ubezpieczenieService = new UbezpieczenieService(ustawienia.Ubezpieczenie);
            przesylka.Ubezpieczenie = new KwotaInPost();
            przesylka.Ubezpieczenie.Kwota = ubezpieczenieService.Get(dokument);
            przesylka.Ubezpieczenie.Waluta = ustawienia.DomyslnaWaluta;

            przesylka.UslugiDodatkowe = new UslugiDodatkoweShipX();
            przesylka.UslugiDodatkowe.SerwisSms = ustawienia.ZaznaczUslugeSms;
            przesylka.UslugiDodatkowe.SerwisEmail = ustawienia.ZaznaczUslugeEmail;

            return przesylka;
        }

        /// <summary>
        /// Returns a list holding a single parcel. Its weight comes from WagaService, and its
        /// length, width and height all come from one WymiaryService result. Each service is
        /// configured by the matching settings section.
        /// </summary>
        private static List<PodpaczkaInPostShipX> GetPodpaczki(RekordTransakcjiAllegroRest dokument, AllegroDoKurierInPostUstawienia ustawienia)
        {
            PodpaczkaInPostShipX podpaczka = new PodpaczkaInPostShipX();

            var wagaService = new WagaService(ustawienia.Waga);
            var wymiaryService = new WymiaryService(ustawienia.Wymiary);
            var wymiar = wymiaryService.Get(dokument);

            podpaczka.Waga = wagaService.Get(dokument);
            podpaczka.Dlugosc = wymiar.Dlugosc;
            podpaczka.Szerokosc = wymiar.Szerokosc;
            podpaczka.Wysokosc = wymiar.Wysokosc;

            List<PodpaczkaInPostShipX> podpaczki = new List<PodpaczkaInPostShipX>();
            podpaczki.Add(podpaczka);

            return podpaczki;
        }
    }
}
