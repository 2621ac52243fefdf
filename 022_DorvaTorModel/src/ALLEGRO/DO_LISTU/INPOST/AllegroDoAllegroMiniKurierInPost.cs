/*
 * Builds an InPost ShipX shipment of type ListInPostMiniPaczkaAllegro from one Allegro transaction
 * record. The record gives the recipient address, the email and the cash-on-delivery amount. The
 * mini-courier settings give the reference, insurance, weight, dimensions and currency. The
 * account gives the sender and may force the dispatch method. Konwertuj assigns the fields in turn
 * and delegates the single parcel to GetPodpaczki. Both methods are static, read their inputs
 * only, and return a new list on every call.
 */
using DorvaTor.Model.ALLEGRO.DO_LISTU.COMMON;
using DorvaTor.Model.ALLEGRO.MODEL;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX;
using System.Collections.Generic;

namespace DorvaTor.Model.ALLEGRO.DO_LISTU.INPOST
{
    internal class AllegroDoAllegroMiniKurierInPost
    {
        internal static ListInPostShipX Konwertuj(
            RekordTransakcjiAllegroRest dokument, 
            AllegroDoAllegroMiniKurierInPostUstawienia ustawienia,
            KontoInPostShipX konto,
            PRZEWOZNIK.INPOST_SHIPX.INTERFEJSY.IWyborGabarytuPaczkomatu wybierarkaGabarytu)
        {
            // The object is ListInPostMiniPaczkaAllegro while the variable is typed as the base
            // ListInPostShipX, so the code below only sets base members.
            ListInPostShipX list = new ListInPostMiniPaczkaAllegro();
            list.ZapiszDaneZrodla(dokument.GetDaneObiektuEksportowalnego(), konto);
            // Both the export method and the service are set to their Polecony values, not to a
            // courier value.
            list.MetodaEksportu = ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.InPostShipXAllegroPolecony;
            list.Usluga = PRZEWOZNIK.INPOST_SHIPX.ENUMS.UslugaInPostShipX.PoleconyAllegro;
            list.Odbiorca = AdresWysylkiDoOdbiorcaShipX.Konwertuj(dokument.Transakcja.AdresKupujacego, dokument.Transakcja.EmailKupujacego);
            list.Nadawca = konto.Nadawca;
            list.Podpaczki = GetPodpaczki(dokument, ustawienia, wybierarkaGabarytu);

            var referencjaService = new OpisService(ustawienia.Referencja);
            list.Referencja = referencjaService.Get(dokument);


            // A set account flag forces NadanieWPaczkomacie, and otherwise the settings'
            // DomyslnySposobNadania applies. Example: a flag of false with the settings holding
            // another method gives that other method.
            if (konto.NadanieWPaczkomacie)
            {
                list.SposobNadania = PRZEWOZNIK.INPOST_SHIPX.ENUMS.SposobNadaniaPrzesylki.NadanieWPaczkomacie;
            }
            else
            {
                list.SposobNadania = ustawienia.DomyslnySposobNadania;
            }


            // The cash-on-delivery amount is taken as already computed on the record
            // (Wyznaczone.KwotaPobrania), and both amounts take the settings currency, "PLN" by
            // default.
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
        /// Returns exactly one parcel, whose weight comes from WagaService and whose three
        /// dimensions are copied from one WymiaryService result. Each service is configured from
        /// the matching settings part.
        /// </summary>
        private static List<PodpaczkaInPostShipX> GetPodpaczki(
            RekordTransakcjiAllegroRest dokument,
            AllegroDoAllegroMiniKurierInPostUstawienia ustawienia,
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
