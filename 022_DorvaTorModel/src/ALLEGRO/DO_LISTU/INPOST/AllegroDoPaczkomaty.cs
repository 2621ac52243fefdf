/*
 * Converts one Allegro order record into an InPost ShipX parcel-locker shipment: source data,
 * recipient from the buyer address, sender from the account, one sub-parcel, reference, target
 * locker, sending method, cash on delivery and insurance. The weight, size, reference and
 * insurance values each come from a small service built around the matching part of
 * AllegroDoPaczkomatyUstawienia.
 */
using System.Collections.Generic;
using DorvaTor.Model.ALLEGRO.DO_LISTU.COMMON;
using DorvaTor.Model.ALLEGRO.MODEL;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.Model.ALLEGRO.DO_LISTU.INPOST
{
    class AllegroDoPaczkomaty
    {
        internal static ListInPostShipX Konwertuj(RekordTransakcjiAllegroRest dokument, AllegroDoPaczkomatyUstawienia ustawienia, KontoInPostShipX konto, IWyborGabarytuPaczkomatu wybierarkaGabarytu)
        {
            var list = new ListInPostPaczkomaty();
            list.ZapiszDaneZrodla(dokument.GetDaneObiektuEksportowalnego(), konto);
            list.MetodaEksportu = MetodaEksportuEnum.InPostShipXPaczkomaty;
            list.Usluga = UslugaInPostShipX.PaczkomatyStandard;
            list.Odbiorca = AdresWysylkiDoOdbiorcaShipX.Konwertuj(dokument.Transakcja.AdresKupujacego, dokument.Transakcja.EmailKupujacego);
            list.Nadawca = konto.Nadawca;
            list.Podpaczki = GetPodpaczki(dokument, ustawienia, wybierarkaGabarytu);
            var referencjaService = new OpisService(ustawienia.Referencja);
            list.Referencja = referencjaService.Get(dokument);
            list.PaczkomatDocelowy = dokument.Transakcja.PunktOdbioru.Id;
            // The account's own flag wins: when it sends from a locker, its sending locker is
            // used; otherwise the locker is cleared and the settings' default sending method
            // applies.
            if (konto.NadanieWPaczkomacie)
            {
                list.PaczkomatNadawczy = konto.PaczkomatNadawczy;
                list.SposobNadania = SposobNadaniaPrzesylki.NadanieWPaczkomacie;
            }
            else
            {
                list.PaczkomatNadawczy = string.Empty;
                list.SposobNadania = ustawienia.DomyslnySposobNadania;
            }
            list.Pobranie = new KwotaInPost();
            // Cash on delivery and insurance amounts both take the default currency from the
            // settings, not one from the order.
            list.Pobranie.Kwota = dokument.Wyznaczone.KwotaPobrania;
            list.Pobranie.Waluta = ustawienia.DomyslnaWaluta;
            var ubezpieczenieService = new UbezpieczenieService(ustawienia.Ubezpieczenie);
            list.Ubezpieczenie = new KwotaInPost();
            list.Ubezpieczenie.Kwota = ubezpieczenieService.Get(dokument);
            list.Ubezpieczenie.Waluta = ustawienia.DomyslnaWaluta;
            return list;
        }
        /// <summary>
        /// Always returns exactly one sub-parcel, whose size template is the chosen enum value's
        /// name, so an order with several packages still becomes a single parcel.
        /// </summary>
        private static List<PodpaczkaInPostShipX> GetPodpaczki(RekordTransakcjiAllegroRest dokument, AllegroDoPaczkomatyUstawienia ustawienia, IWyborGabarytuPaczkomatu wybierarkaGabarytu)
        {
            var podpaczka = new PodpaczkaInPostShipX();
            var wagaService = new WagaService(ustawienia.Waga);
            var gabarytService = new GabarytService(ustawienia.Gabaryt, wybierarkaGabarytu);
            podpaczka.Waga = wagaService.Get(dokument);
            podpaczka.Szablon = gabarytService.Get(dokument).ToString();
            return new List<PodpaczkaInPostShipX>() {podpaczka};
        }
    }
}
