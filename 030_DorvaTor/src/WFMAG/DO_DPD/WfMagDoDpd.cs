/*
 * Turns one WF-MAG document into a DPD shipment (ListDPD), combining three sources: sender data
 * from the chosen DPD account, recipient data from the document's delivery address, and options
 * and fallbacks from the conversion settings. Konwertuj is the only entry point and calls the
 * private helpers for the reference number, the subparcel list with its content description, and
 * the insured amount. The helpers keep no state between calls.
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.Model.PRZEWOZNIK.DPD;
using DorvaTor.WFMAG.MODEL.DOKUMENTY;
using System;
using System.Collections.Generic;

namespace DorvaTor.WFMAG.DO_DPD
{
    public class WfMagDoDpd
    {
        internal static ListDPD Konwertuj(DokumentWfMag dokument, WfMagDoDpdUstawienia ustawienia, KontoDPD kontoDPD)
        {
            // Export date, close date and the DPD id are set to empty values (DateTime.MinValue
            // and 0) here; only the import date is taken from the document.
            var paczkaDPD = new ListDPD()
            {
                IdPms = dokument.GetIdPms(),
                NumerPms = dokument.GetNumerPms(),
                MetodaEksportu = DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.DPD,
                Podpaczki = GetPodpaczki(dokument, ustawienia),
                Pms = dokument.GetZrodlo(),
                NazwaBazy = dokument.GetNazwaBazy(),
                GuidKonta = kontoDPD.Id,
                DataEksportu = DateTime.MinValue,
                DataImportu = dokument.GetDataImportu(),
                DataZamkniecia = DateTime.MinValue,
                IdDPD = 0,
                NadawcaFid = kontoDPD.Fid,
                NadawcaNazwaFirmy = kontoDPD.NazwaFirmy,
                NadawcaNazwisko = kontoDPD.Nazwisko,
                NadawcaKodKraju = kontoDPD.KodKraju,
                NadawcaKodPocztowy = kontoDPD.KodPocztowy,
                NadawcaAdres = kontoDPD.Adres,
                NadawcaMiasto = kontoDPD.Miasto,
                NadawcaTelefon = kontoDPD.NumerTelefonu,
                NadawcaEmail = kontoDPD.Email,
                NumerReferencyjny3 = string.Empty,
                NumerReferencyjny2 = string.Empty,
                NumerReferencyjny1 = GetNumerReferencyjny1(dokument, ustawienia)
            };

            var adres = dokument.MiejsceDostawy;
            paczkaDPD.OdbiorcaNazwaFirmy = adres.NazwaFirmy;
            paczkaDPD.OdbiorcaNazwisko = adres.NazwaOdbiorcy;
            // A blank or whitespace-only country code on the delivery address falls back to the
            // configured default recipient country.
            paczkaDPD.OdbiorcaKodKraju = string.IsNullOrWhiteSpace(adres.KodKraju) ? ustawienia.DomyslnyKodKrajuOdbiorcy : adres.KodKraju;
            paczkaDPD.OdbiorcaKodPocztowy = adres.KodPocztowy;
            paczkaDPD.OdbiorcaMiasto = adres.Miejscowosc;
            paczkaDPD.OdbiorcaAdres = adres.UlicaNrDom;
            paczkaDPD.OdbiorcaEmail = adres.Email;
            paczkaDPD.OdbiorcaTelefon = adres.Telefon;
            // The COD amount must be set before the insurance call below, because GetUbezpieczenie
            // compares the insurance against paczkaDPD.KwotaPobrania.
            paczkaDPD.KwotaPobrania = dokument.KwotaPobrania;
            paczkaDPD.KwotaUbezpieczenia = GetUbezpieczenie(dokument, ustawienia, paczkaDPD.KwotaPobrania);

            // These service flags are copied straight from the settings, so every shipment from
            // one settings set gets the same services.
            paczkaDPD.OdbiorWlasny = ustawienia.OdbiorWlasny;
            paczkaDPD.DoRakWlasnych = ustawienia.DoRakWlasnych;
            paczkaDPD.ZwrotDokumentow = ustawienia.ZwrotDokumentow;
            paczkaDPD.DoreczenieDoOsobyFizycznej = ustawienia.DoreczenieDoOsobyFizycznej;
            paczkaDPD.PaczkaDox = ustawienia.PaczkaDox;
            paczkaDPD.UslugaWniesienia = ustawienia.UslugaWniesienia;


            return paczkaDPD;
        }

        /// <summary>
        /// Builds a fragment list holding at most the document number, added only when
        /// DodajNrDokumentuDoRef is set, and joins it with "; ".
        /// </summary>
        private static string GetNumerReferencyjny1(DokumentWfMag dokument, WfMagDoDpdUstawienia ustawienia)
        {
            var frag = new List<string>();
            if (ustawienia.DodajNrDokumentuDoRef)
            {
                frag.Add(dokument.Numer);
            }
            return Laczenie.ZlaczStringi(frag, "; ");
        }

        /// <summary>
        /// The fixed description comes first, then the document number. With both present, e.g.
        /// "Parts" and "FS 12", the two fragments are joined as "Parts; FS 12".
        /// </summary>
        private static string GetOpis(DokumentWfMag dokument, WfMagDoDpdUstawienia ustawienia)
        {
            var frag = new List<string>();
            if (!string.IsNullOrWhiteSpace(ustawienia.StalyOpis))
            {
                frag.Add(ustawienia.StalyOpis);
            }
            if (ustawienia.DodajNrDokumentuDoOpisu)
            {
                frag.Add(dokument.Numer);
            }


            return Laczenie.ZlaczStringi(frag, "; ");
        }
        /// <summary>
        /// Always returns exactly one subparcel, whatever the document contains. It uses the
        /// default dimensions from the settings.
        /// </summary>
        private static List<PodpaczkaDPD> GetPodpaczki(DokumentWfMag dokument, WfMagDoDpdUstawienia ustawienia)
        {
            var podpaczki = new List<PodpaczkaDPD>();

            var paczka = new PodpaczkaDPD()
            {
                Dlugosc = ustawienia.DomyslnaDlugosc,
                Wysokosc = ustawienia.DomyslnaWysokosc,
                Szerokosc = ustawienia.DomyslnaSzerokosc,
            };
            // Weight from the document wins over the default weight. If neither option is on, Waga
            // is left at its initial value.
            if (ustawienia.WagaZDokumentu)
            {
                paczka.Waga = dokument.WagaPozycji;
            }
            else if (ustawienia.WstawiajWageDomyslna)
            {
                paczka.Waga = ustawienia.DomyslnaWaga;
            }

            paczka.OpisZawartosci = GetOpis(dokument, ustawienia);
            podpaczki.Add(paczka);
            return podpaczki;
        }



        /// <summary>
        /// Starts from 0, then takes either the document's gross value or the default amount, in
        /// that order of precedence.
        /// </summary>
        private static decimal GetUbezpieczenie(DokumentWfMag dokument, WfMagDoDpdUstawienia ustawieniaPrzetwarzania, decimal kwotaPobrania)
        {
            decimal ubezpieczenie = 0;
            if (ustawieniaPrzetwarzania.UbezpieczneieZDokumentu)
            {
                ubezpieczenie = dokument.WartoscBrutto;

            }
            else if (ustawieniaPrzetwarzania.WstawiajUbezpieczenieDomyslne)
            {
                ubezpieczenie = ustawieniaPrzetwarzania.DomyslnaKwotaUbezpieczenia;
            }

            // If raising is enabled, the insurance is lifted to the COD amount. Example: gross 80
            // and COD 120 gives 120 with the flag on and 80 with it off.
            if (kwotaPobrania > ubezpieczenie && ustawieniaPrzetwarzania.ZwiekszajUbezpieczenieDoKwotyPobrania)
            {
                ubezpieczenie = kwotaPobrania;
            }


            return ubezpieczenie;
        }
    }
}
