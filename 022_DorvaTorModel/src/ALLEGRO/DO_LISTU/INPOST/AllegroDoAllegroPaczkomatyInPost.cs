/*
 * Builds an InPost ShipX shipment (ListInPostPaczkomatyAllegro) for one Allegro transaction
 * addressed to a pickup point. The record provides the recipient data, the cash-on-delivery amount
 * and the destination point id. The settings provide the reference, insurance, weight, gabaryt
 * rules and currency. The account provides the sender, the dispatch flag and the sending point.
 * Parcels carry a template name rather than dimensions. GetPodpaczki builds that name with
 * GabarytService and the passed-in IWyborGabarytuPaczkomatu. Both methods are static and
 * stateless.
 */
using DorvaTor.Model.ALLEGRO.DO_LISTU.COMMON;
using DorvaTor.Model.ALLEGRO.MODEL;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX;
using System.Collections.Generic;

namespace DorvaTor.Model.ALLEGRO.DO_LISTU.INPOST
{
    internal class AllegroDoAllegroPaczkomatyInPost
    {
        internal static ListInPostShipX Konwertuj(
            RekordTransakcjiAllegroRest dokument, 
            AllegroDoAllegroPaczkomatyInPostUstawienia ustawienia,
            KontoInPostShipX konto,
            PRZEWOZNIK.INPOST_SHIPX.INTERFEJSY.IWyborGabarytuPaczkomatu wybierarkaGabarytu)
        {
            // The variable is typed as the concrete class because PaczkomatDocelowy and
            // PaczkomatNadawczy are set on it below.
            var list = new ListInPostPaczkomatyAllegro();
            list.ZapiszDaneZrodla(dokument.GetDaneObiektuEksportowalnego(), konto);
            list.MetodaEksportu = ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.InPostShipXAllegroPaczkomaty;

            list.Usluga = PRZEWOZNIK.INPOST_SHIPX.ENUMS.UslugaInPostShipX.PaczkomatyAllegro;
            list.Odbiorca = AdresWysylkiDoOdbiorcaShipX.Konwertuj(dokument.Transakcja.AdresKupujacego, dokument.Transakcja.EmailKupujacego);
            list.Nadawca = konto.Nadawca;
            list.Podpaczki = GetPodpaczki(dokument, ustawienia, wybierarkaGabarytu);

            var referencjaService = new OpisService(ustawienia.Referencja);
            list.Referencja = referencjaService.Get(dokument);

            // This requires the transaction to carry a PunktOdbioru, because a null one throws
            // NullReferenceException here.
            list.PaczkomatDocelowy = dokument.Transakcja.PunktOdbioru.Id;

            // The account flag decides two fields together: when it is set, the sending point is
            // taken from the account and dispatch is NadanieWPaczkomacie; otherwise the sending
            // point is cleared to an empty string and dispatch falls back to the settings default.
            if (konto.NadanieWPaczkomacie)
            {
                list.PaczkomatNadawczy = konto.PaczkomatNadawczy;
                list.SposobNadania = PRZEWOZNIK.INPOST_SHIPX.ENUMS.SposobNadaniaPrzesylki.NadanieWPaczkomacie;
            }
            else
            {
                list.PaczkomatNadawczy = string.Empty;
                list.SposobNadania = ustawienia.DomyslnySposobNadania;
            }


            // Both amounts use DomyslnaWaluta from the settings, "PLN" by default, not a currency
            // from the transaction.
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
        /// Returns exactly one parcel with a weight from WagaService and Szablon set to the string
        /// form of GabarytService's result. GabarytService combines the settings' Gabaryt rules
        /// with the chooser passed in, and no length, width or height is set.
        /// </summary>
        private static List<PodpaczkaInPostShipX> GetPodpaczki(
            RekordTransakcjiAllegroRest dokument,
            AllegroDoAllegroPaczkomatyInPostUstawienia ustawienia,
            PRZEWOZNIK.INPOST_SHIPX.INTERFEJSY.IWyborGabarytuPaczkomatu wybierarkaGabarytu)
        {
            var podpaczka = new PodpaczkaInPostShipX();

            WagaService wagaService = new WagaService(ustawienia.Waga);
            GabarytService gabarytService=new GabarytService(ustawienia.Gabaryt, wybierarkaGabarytu);
            podpaczka.Waga = wagaService.Get(dokument);
            podpaczka.Szablon = gabarytService.Get(dokument).ToString();
            return new List<PodpaczkaInPostShipX>() { podpaczka };
        }

    }
}
