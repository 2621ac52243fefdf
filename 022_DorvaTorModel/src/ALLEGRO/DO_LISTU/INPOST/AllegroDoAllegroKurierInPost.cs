/*
 * Builds an InPost ShipX courier shipment (ListInPostShipXKurierAllegro) from one Allegro
 * transaction record. The record supplies the recipient address, the email and the
 * cash-on-delivery amount. The settings supply the reference, insurance, weight and dimension
 * rules and the currency. The account supplies the sender and a flag that overrides the dispatch
 * method. Konwertuj fills the list field by field and hands parcel building to GetPodpaczki. Both
 * methods are static and keep no state, so each call yields a new list.
 */
using DorvaTor.Model.ALLEGRO.DO_LISTU.COMMON;
using DorvaTor.Model.ALLEGRO.MODEL;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX;
using System.Collections.Generic;

namespace DorvaTor.Model.ALLEGRO.DO_LISTU.INPOST
{
    internal class AllegroDoAllegroKurierInPost
    {
        internal static ListInPostShipX Konwertuj(
            RekordTransakcjiAllegroRest dokument, 
            AllegroDoAllegroKurierInPostUstawienia ustawienia,
            KontoInPostShipX konto,
            PRZEWOZNIK.INPOST_SHIPX.INTERFEJSY.IWyborGabarytuPaczkomatu wybierarkaGabarytu)
        {
            // The variable has the base type while the object is ListInPostShipXKurierAllegro, so
            // only ListInPostShipX members are set below.
            ListInPostShipX list = new ListInPostShipXKurierAllegro();
            list.ZapiszDaneZrodla(dokument.GetDaneObiektuEksportowalnego(), konto);
           
            list.MetodaEksportu = ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.InPostShipXAllegroKurier;

            list.Usluga = PRZEWOZNIK.INPOST_SHIPX.ENUMS.UslugaInPostShipX.KurierAllegro;
            list.Odbiorca = AdresWysylkiDoOdbiorcaShipX.Konwertuj(dokument.Transakcja.AdresKupujacego, dokument.Transakcja.EmailKupujacego);
            list.Nadawca = konto.Nadawca;
            list.Podpaczki = GetPodpaczki(dokument, ustawienia, wybierarkaGabarytu);

            var referencjaService = new OpisService(ustawienia.Referencja);
            list.Referencja = referencjaService.Get(dokument);


            // The account flag wins over the settings: when it is set, the dispatch method is
            // fixed to NadanieWPaczkomacie, otherwise the settings' DomyslnySposobNadania is used,
            // which is also NadanieWPaczkomacie in a freshly constructed settings object.
            if (konto.NadanieWPaczkomacie)
            {
                list.SposobNadania = PRZEWOZNIK.INPOST_SHIPX.ENUMS.SposobNadaniaPrzesylki.NadanieWPaczkomacie;
            }
            else
            {
                list.SposobNadania = ustawienia.DomyslnySposobNadania;
            }


            // Cash-on-delivery and insurance both take their currency from DomyslnaWaluta and not
            // from the transaction, so with default settings both amounts are tagged "PLN".
            list.Pobranie = new KwotaInPost();
            list.Pobranie.Kwota = dokument.Wyznaczone.KwotaPobrania;
            list.Pobranie.Waluta = ustawienia.DomyslnaWaluta;

            var ubezpieczenieService = new UbezpieczenieService(ustawienia.Ubezpieczenie);
            list.Ubezpieczenie = new KwotaInPost();
            list.Ubezpieczenie.Kwota = ubezpieczenieService.Get(dokument);
            list.Ubezpieczenie.Waluta = ustawienia.DomyslnaWaluta;


            return list;
        }

 

        /// <summary>
        /// Always returns a one-element list: the weight comes from WagaService, and length, width
        /// and height are copied from the single result of WymiaryService, each service built from
        /// its own part of the settings.
        /// </summary>
        private static List<PodpaczkaInPostShipX> GetPodpaczki(
            RekordTransakcjiAllegroRest dokument,
            AllegroDoAllegroKurierInPostUstawienia ustawienia,
            PRZEWOZNIK.INPOST_SHIPX.INTERFEJSY.IWyborGabarytuPaczkomatu wybierarkaGabarytu)
        {
            var podpaczka = new PodpaczkaInPostShipX();

            WagaService wagaService = new WagaService(ustawienia.Waga);

            WymiaryService wymiaryIService = new WymiaryService(ustawienia.Wymiary);
            var wymiary = wymiaryIService.Get(dokument);
            
            podpaczka.Waga = wagaService.Get(dokument);
            
            podpaczka.Dlugosc = wymiary.Dlugosc;
            podpaczka.Szerokosc = wymiary.Szerokosc;
            podpaczka.Wysokosc = wymiary.Wysokosc;

            return new List<PodpaczkaInPostShipX>() { podpaczka };
        }

    }
}
