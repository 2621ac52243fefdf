/*
 * Turns one Sello package record into a DPD waybill (ListDPD), using the DPD settings and the
 * sender's DPD account. Konwertuj copies the sender from the account and the recipient from the
 * package address. It sets the reference numbers, insurance and service flags from the settings,
 * and builds the sub-packages through GetPodpaczki. Several "V1" flags in the settings choose the
 * mode. One mode composes values from individual checkboxes and defaults in this class. The other
 * evaluates a configured template through the Sello services (OpisSelloService,
 * UbezpieczenieSelloService, WagaSelloService and others). The class keeps no state of its own;
 * every call works only on its arguments.
 */
using System;
using System.Collections.Generic;
using DorvaTor.Model.PRZEWOZNIK.DPD;
using DorvaTor.SELLO.DO_LISTU_COMMON;
using DorvaTor.SELLO.MODEL;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.Model.COMON;
using DorvaTor.Model.COMON.PODPACZKI;

namespace DorvaTor.SELLO.DO_DPD
{
    public static class SelloDoDpd
    {
        public static ListDPD Konwertuj(RekordPaczkiSello paczka, SelloDoDpdUstawienia ustawienia, KontoDPD kontoDPD, DanePodpaczekWgDefinicjiSello definicjePaczek)
        {
            ListDPD result = new ListDPD();
            result.ZapiszDaneZrodla(paczka.GetDaneZrodla(), paczka.GetDataImportu(), kontoDPD);
            result.MetodaEksportu = MetodaEksportuEnum.DPD;
            result.Podpaczki = GetPodpaczki(paczka, ustawienia, definicjePaczek);
            // IdDPD starts at 0 on every new waybill.
            result.IdDPD = 0;
            result.NadawcaFid = kontoDPD.Fid;
            result.NadawcaNazwaFirmy = kontoDPD.NazwaFirmy;
            result.NadawcaNazwisko = kontoDPD.Nazwisko;
            result.NadawcaKodKraju = kontoDPD.KodKraju;
            result.NadawcaKodPocztowy = kontoDPD.KodPocztowy;
            result.NadawcaAdres = kontoDPD.Adres;
            result.NadawcaMiasto = kontoDPD.Miasto;
            result.NadawcaTelefon = kontoDPD.NumerTelefonu;
            result.NadawcaEmail = kontoDPD.Email;
            // Each reference number is chosen separately. With its V1 flag on, it is assembled
            // from checkboxes; otherwise it comes from the template text in NrRef1/2/3.
            result.NumerReferencyjny3 = ustawienia.UstawieniaNrRef3V1
                    ? GetNumerReferencyjny3(paczka, ustawienia)
                    : OpisSelloService.Get(ustawienia.NrRef3, paczka);
            result.NumerReferencyjny2 = ustawienia.UstawieniaNrRef2V1
                ? GetNumerReferencyjny2(paczka, ustawienia)
                : OpisSelloService.Get(ustawienia.NrRef2, paczka);
            result.NumerReferencyjny1 = ustawienia.UstawieniaNrRef1V1
                ? GetNumerReferencyjny1(paczka, ustawienia)
                : OpisSelloService.Get(ustawienia.NrRef1, paczka);
            AdresSello odbiorca = paczka.GetAdresOdbiorcy();
            result.OdbiorcaNazwaFirmy = odbiorca.Firma;
            result.OdbiorcaNazwisko = odbiorca.NazwiskoImie;
            // A blank or whitespace-only country on the package falls back to the configured
            // default recipient country code.
            result.OdbiorcaKodKraju = !string.IsNullOrWhiteSpace(odbiorca.Panstwo)
                ? odbiorca.Panstwo
                : ustawienia.DomyslnyKodKrajuOdbiorcy;
            // Only the exact, case-sensitive value "Polska" is mapped to "PL"; any other country
            // name passes through unchanged.
            if (result.OdbiorcaKodKraju == "Polska") { result.OdbiorcaKodKraju = "PL"; }
            result.OdbiorcaKodPocztowy = odbiorca.KodPocztowy;
            result.OdbiorcaMiasto = odbiorca.Miasto;
            result.OdbiorcaAdres = odbiorca.Adres1;
            // The second address line is appended after a single space only when it has
            // non-whitespace content, so a blank Adres2 adds no trailing space.
            if (!string.IsNullOrWhiteSpace(odbiorca.Adres2))
            {
                result.OdbiorcaAdres = result.OdbiorcaAdres + " " + odbiorca.Adres2;
            }

            result.OdbiorcaEmail = odbiorca.Email;
            result.OdbiorcaTelefon = odbiorca.Telefon;
            result.KwotaPobrania = paczka.KwotaPobrania;
            // The insurance is computed after KwotaPobrania is set because the V1 path compares
            // against the cash-on-delivery amount.
            result.KwotaUbezpieczenia = ustawienia.UstawieniaUbezpieczenieV1
                ? GetUbezpieczenie(paczka, ustawienia, result.KwotaPobrania)
                : UbezpieczenieSelloService.Get(ustawienia.Ubezpieczenie, paczka);
            result.OdbiorWlasny = ustawienia.OdbiorWlasny;
            result.DoRakWlasnych = ustawienia.DoRakWlasnych;
            result.ZwrotDokumentow = ustawienia.ZwrotDokumentow;
            result.DoreczenieDoOsobyFizycznej = ustawienia.DoreczenieDoOsobyFizycznej;
            result.PaczkaDox = ustawienia.PaczkaDox;
            result.UslugaWniesienia = ustawienia.UslugaWniesienia;
            return result;
        }

        /// <summary>
        /// Picks the base amount from the package or the configured default, then may raise it to
        /// the cash-on-delivery amount. Example: default 500 and pobranie 800 give 800 with
        /// ZwiekszajUbezpieczenieDoKwotyPobrania on, and 500 with it off.
        /// </summary>
        private static decimal GetUbezpieczenie(RekordPaczkiSello paczka, SelloDoDpdUstawienia ustawienia, decimal kwotaPobrania)
        {
            decimal result = ustawienia.UbezpieczenieZSello
                ? paczka.KwotaUbezpieczenia
                : ustawienia.DomyslnaKwotaUbezpieczenia;
            // The amount is only ever raised, never lowered. A pobranie equal to or below the base
            // leaves the base as it is.
            if (kwotaPobrania > result && ustawienia.ZwiekszajUbezpieczenieDoKwotyPobrania)
            {
                result = kwotaPobrania;
            }

            return result;
        }

        /// <summary>
        /// Collects the enabled parts in a fixed order: package symbol, receipt number, auction
        /// number, buyer nick, item symbols joined with ";", then constant text. These are joined
        /// with "; ". For example, symbol "P1" and nick "jan" alone put ["P1", "jan"] into the
        /// join.
        /// </summary>
        private static string GetNumerReferencyjny1(RekordPaczkiSello paczka, SelloDoDpdUstawienia ustawienia)
        {
            List<string> result = new List<string>();
            if (ustawienia.DodajSymbolPaczkiDoNrRef) { result.Add(paczka.SymbolPaczki); }
            if (ustawienia.DodajNumerKoncowyDoNrRef) { result.Add(paczka.NumerParagonu); }
            if (ustawienia.DodajNumerAukcjiDoNrRef) { result.Add(paczka.NumerAukcji); }
            if (ustawienia.DodajNickDoNrRef) { result.Add(paczka.NickKupujacego); }
            if (ustawienia.DodajSymboleTowaruDoNrRef) { result.Add(SymboleTowarowSello.ListaSymboli(paczka.Towary, ";")); }
            // IsNullOrEmpty lets whitespace-only constant text through here, unlike GetOpis, which
            // uses IsNullOrWhiteSpace.
            if (!string.IsNullOrEmpty(ustawienia.StalyTekstDoNrRef)) { result.Add(ustawienia.StalyTekstDoNrRef); }

            return Laczenie.ZlaczStringi(result, "; ");
        }
        /// <summary>
        /// Same composition as GetNumerReferencyjny1, but it reads the NrRef2 set of checkboxes and
        /// constant text.
        /// </summary>
        private static string GetNumerReferencyjny2(RekordPaczkiSello paczka, SelloDoDpdUstawienia ustawienia)
        {
            List<string> result = new List<string>();
            if (ustawienia.DodajSymbolPaczkiDoNrRef2) { result.Add(paczka.SymbolPaczki); }
            if (ustawienia.DodajNumerKoncowyDoNrRef2) { result.Add(paczka.NumerParagonu); }
            if (ustawienia.DodajNumerAukcjiDoNrRef2) { result.Add(paczka.NumerAukcji); }
            if (ustawienia.DodajNickDoNrRef2) { result.Add(paczka.NickKupujacego); }
            if (ustawienia.DodajSymboleTowaruDoNrRef2) { result.Add(SymboleTowarowSello.ListaSymboli(paczka.Towary, ";")); }
            if (!string.IsNullOrEmpty(ustawienia.StalyTekstDoNrRef2)) { result.Add(ustawienia.StalyTekstDoNrRef2); }

            return Laczenie.ZlaczStringi(result, "; ");
        }
        /// <summary>
        /// Same composition as GetNumerReferencyjny1, but it reads the NrRef3 set of checkboxes and
        /// constant text.
        /// </summary>
        private static string GetNumerReferencyjny3(RekordPaczkiSello paczka, SelloDoDpdUstawienia ustawienia)
        {
            List<string> result = new List<string>();
            if (ustawienia.DodajSymbolPaczkiDoNrRef3) { result.Add(paczka.SymbolPaczki); }
            if (ustawienia.DodajNumerKoncowyDoNrRef3) { result.Add(paczka.NumerParagonu); }
            if (ustawienia.DodajNumerAukcjiDoNrRef3) { result.Add(paczka.NumerAukcji); }
            if (ustawienia.DodajNickDoNrRef3) { result.Add(paczka.NickKupujacego); }
            if (ustawienia.DodajSymboleTowaruDoNrRef3) { result.Add(SymboleTowarowSello.ListaSymboli(paczka.Towary, ";")); }
            if (!string.IsNullOrEmpty(ustawienia.StalyTekstDoNrRef3)) { result.Add(ustawienia.StalyTekstDoNrRef3); }

            return Laczenie.ZlaczStringi(result, "; ");
        }
        
        /// <summary>
        /// Builds the sub-package list in one of two ways. Definitions are used when both the
        /// DanePodpaczekZDefinicji setting and the AdminPrefs feature flag are on. Otherwise a
        /// count is computed and each entry is filled from settings or templates.
        /// </summary>
        private static List<PodpaczkaDPD> GetPodpaczki(RekordPaczkiSello paczka, SelloDoDpdUstawienia ustawienia,
            DanePodpaczekWgDefinicjiSello definicjePaczek)
        {

            // Both conditions must hold; if either is off, the count-based branch runs even when
            // definitions were supplied.
            if (ustawienia.DanePodpaczekZDefinicji && AdminPrefs.Instance.FunkcjeWWersjach.SelloPodpaczkiSterowaneJezykiemPodpaczek)
            {
                List<PodpaczkaDPD> result = new List<PodpaczkaDPD>();
                IList<DanePodpaczkiDoPrzetworzenia> listaPodpaczek = definicjePaczek.GetPodpaczki(paczka);
                // Ids run on across all definitions starting at 1. For example, definitions with
                // Liczba 2 and 1 yield ids 1, 2 and 3. A definition with Liczba 0 adds nothing.
                var id = 1;
                foreach (DanePodpaczkiDoPrzetworzenia dp in listaPodpaczek)
                {
                    for (int i = 0; i < dp.Liczba; i++)
                    {
                        PodpaczkaDPD podpaczka = new PodpaczkaDPD();
                        podpaczka.Id = id++;
                        podpaczka.Waga = dp.WagaPojedynczej;
                        podpaczka.Dlugosc = Convert.ToInt32(dp.Dlugosc);
                        podpaczka.Szerokosc = Convert.ToInt32(dp.Szerokosc);
                        podpaczka.Wysokosc = Convert.ToInt32(dp.Wysokosc);
                        result.Add(podpaczka);
                    }
                }
                return result;
            }
            else
            {
                List<PodpaczkaDPD> result = new List<PodpaczkaDPD>();
                // A count of zero or less skips the loop and returns an empty list.
                int liczbaPodpaczek = LiczbaPaczekSelloService.Get(ustawienia.LiczbaPaczek, paczka);
                for (int i = 0; i < liczbaPodpaczek; i++)
                {
                    PodpaczkaDPD podpaczka = new PodpaczkaDPD();
                    // With UstawieniaWymiarowV1 on, the fixed default dimensions are used.
                    // Otherwise dimensions come from the template and pass through
                    // Zaokraglanie.WGoreDoCalkowitej before assignment.
                    if (ustawienia.UstawieniaWymiarowV1)
                    {
                        podpaczka.Dlugosc = ustawienia.DomyslnaDlugosc;
                        podpaczka.Wysokosc = ustawienia.DomyslnaWysokosc;
                        podpaczka.Szerokosc = ustawienia.DomyslnaSzerokosc;
                    }
                    else
                    {
                        // The services are called again on every iteration with the same
                        // arguments.
                        Wymiary wymiary = WymiarySelloService.Get(ustawienia.Wymiary, paczka);
                        podpaczka.Dlugosc = Zaokraglanie.WGoreDoCalkowitej(wymiary.Dlugosc);
                        podpaczka.Wysokosc = Zaokraglanie.WGoreDoCalkowitej(wymiary.Wysokosc);
                        podpaczka.Szerokosc = Zaokraglanie.WGoreDoCalkowitej(wymiary.Szerokosc);
                    }

                    if (ustawienia.UstawieniaWagiV1)
                    {
                        podpaczka.Waga = ustawienia.WagaZSello ? paczka.WagaTowaru : ustawienia.DomyslnaWaga;
                    }
                    else
                    {
                        // The template weight service also receives the sub-package count.
                        podpaczka.Waga = WagaSelloService.Get(ustawienia.Waga, paczka, liczbaPodpaczek);
                    }

                    // Only this branch sets OpisZawartosci; the definition-driven branch leaves
                    // the description untouched.
                    podpaczka.OpisZawartosci = ustawienia.UstawieniaOpisuV1
                        ? GetOpis(paczka, ustawienia)
                        : OpisSelloService.Get(ustawienia.Opis, paczka);

                    result.Add(podpaczka);
                }

                return result;
            }
        }

        /// <summary>
        /// The order differs from the reference numbers: nick comes before auction number, the
        /// auction title is included, and constant text precedes item symbols. The parts are joined
        /// with "; ".
        /// </summary>
        private static string GetOpis(RekordPaczkiSello paczka, SelloDoDpdUstawienia ustawienia)
        {
            List<string> result = new List<string>();
            if (ustawienia.DodajSYmbolPaczkiDoOpisu) { result.Add(paczka.SymbolPaczki); }
            if (ustawienia.DodaNumerDokumentuKoncowegoDoOpisu) { result.Add(paczka.NumerParagonu); }
            if (ustawienia.DodajNickDoOpisu) { result.Add(paczka.NickKupujacego); }
            if (ustawienia.DodajNumerAukcjiDoOpisu) { result.Add(paczka.NumerAukcji); }
            if (ustawienia.DodajTytulAukcjiDoOpisu) { result.Add(paczka.TytulAukcji); }
            if (!string.IsNullOrWhiteSpace(ustawienia.DodajStalyTekstDoOpisu)) { result.Add(ustawienia.DodajStalyTekstDoOpisu); }
            if (ustawienia.DodajSymboleTowaruDoOpisu) { result.Add(SymboleTowarowSello.ListaSymboli(paczka.Towary, ";")); }

            return Laczenie.ZlaczStringi(result, "; ");
        }
    }
}
