/*
 * Converts a DokumentWfMag into a ListDPD tagged with the DpdPickUp export method. Konwertuj
 * copies sender data from the KontoDPD and recipient data from the document's MiejsceDostawy. It
 * reads the reference number, pickup point code, insurance, weight and content description through
 * one AtrybutyWfMagService, using attribute keys held in the settings. GetPodpaczki always yields
 * exactly one parcel, sized by the configured default dimensions.
 */
using System.Collections.Generic;
using DorvaTor.Model.PRZEWOZNIK.DPD;
using DorvaTor.WFMAG.MODEL.DOKUMENTY;

namespace DorvaTor.WFMAG.DO_DPD
{
    static class WfMagDoDpdPickUp
    {
        internal static ListDPD Konwertuj(DokumentWfMag dokument, WfMagDoDpdPickUpUstawienia ustawienia, KontoDPD kontoDPD)
        {
            // A single attribute service instance is passed on to GetPodpaczki, so every attribute
            // read for this document goes through the same object.
            var atrybuty = new DorvaTor.WFMAG.MODEL.ATRYBUTY.AtrybutyWfMagService();

            var listDPD = new ListDPD();
            // Links the list to its originating document and account through the document's source
            // data and import date.
            listDPD.ZapiszDaneZrodla(dokument.GetDaneZrodla(),dokument.GetDataImportu(), kontoDPD);
            listDPD.MetodaEksportu = DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.DpdPickUp;
            listDPD.Podpaczki = GetPodpaczki(dokument,ustawienia,atrybuty);
            listDPD.NadawcaFid = kontoDPD.Fid;
            listDPD.NadawcaNazwaFirmy = kontoDPD.NazwaFirmy;
            listDPD.NadawcaNazwisko = kontoDPD.Nazwisko;
            listDPD.NadawcaKodKraju = kontoDPD.KodKraju;
            listDPD.NadawcaKodPocztowy = kontoDPD.KodPocztowy;
            listDPD.NadawcaAdres = kontoDPD.Adres;
            listDPD.NadawcaMiasto = kontoDPD.Miasto;
            listDPD.NadawcaTelefon = kontoDPD.NumerTelefonu;
            listDPD.NadawcaEmail = kontoDPD.Email;
            // Reference numbers 2 and 3 are always empty strings, and only number 1 is read from
            // the document attribute named in the settings.
            listDPD.NumerReferencyjny3 = string.Empty;
            listDPD.NumerReferencyjny2 = string.Empty;
            listDPD.NumerReferencyjny1 = atrybuty.GetTekst(dokument,ustawienia.NumerReferencyjny1);

            var wyznaczonyAdres = dokument.MiejsceDostawy;
            listDPD.OdbiorcaNazwaFirmy = wyznaczonyAdres.NazwaFirmy;
            listDPD.OdbiorcaNazwisko = wyznaczonyAdres.NazwaOdbiorcy;
            listDPD.OdbiorcaKodKraju = wyznaczonyAdres.KodKraju;
            listDPD.OdbiorcaKodPocztowy = wyznaczonyAdres.KodPocztowy;
            listDPD.OdbiorcaMiasto = wyznaczonyAdres.Miejscowosc;
            listDPD.OdbiorcaAdres = wyznaczonyAdres.UlicaNrDom;
            listDPD.OdbiorcaEmail = wyznaczonyAdres.Email;
            listDPD.OdbiorcaTelefon = wyznaczonyAdres.Telefon;
            // The pickup point code comes from a configured document attribute, not from the
            // delivery address.
            listDPD.KodPunktuPudo = atrybuty.GetTekst(dokument, ustawienia.KodPunktu);
            // The cash-on-delivery amount is taken directly from the document, but insurance is a
            // real-valued attribute selected in the settings.
            listDPD.KwotaPobrania = dokument.KwotaPobrania;
            listDPD.KwotaUbezpieczenia = atrybuty.GetRzeczywista(dokument, ustawienia.Ubezpieczenie);
            listDPD.PaczkaDox = ustawienia.PaczkaDox;

            return listDPD;
        }

        /// <summary>
        /// Returns a list with exactly one parcel, even if the document holds several items.
        /// </summary>
        private static List<PodpaczkaDPD> GetPodpaczki(DokumentWfMag dokument, WfMagDoDpdPickUpUstawienia ustawienia, DorvaTor.WFMAG.MODEL.ATRYBUTY.AtrybutyWfMagService atrybuty)
        {
            var listaPodpaczek = new List<PodpaczkaDPD>();
            var podpaczka = new PodpaczkaDPD();

            // The int cast truncates fractional default dimensions, so a configured length of 30.9
            // becomes 30.
            podpaczka.Dlugosc = (int)ustawienia.DomyslneWymiary.Dlugosc;
            podpaczka.Wysokosc = (int)ustawienia.DomyslneWymiary.Wysokosc;
            podpaczka.Szerokosc = (int)ustawienia.DomyslneWymiary.Szerokosc;
            // Weight comes from the document attribute configured in Waga, not from the default
            // dimensions.
            podpaczka.Waga = atrybuty.GetRzeczywista(dokument, ustawienia.Waga);
            podpaczka.OpisZawartosci = atrybuty.GetTekst(dokument,ustawienia.OpisPaczki);

            listaPodpaczek.Add(podpaczka);
            return listaPodpaczek;
        }
    }
}
