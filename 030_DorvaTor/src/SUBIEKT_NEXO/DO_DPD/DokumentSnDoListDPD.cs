/*
 * Builds a DPD shipping label (ListDPD) from a Subiekt nexo document. Konwertuj copies the source
 * data, takes the sender fields from the DPD account, and resolves the reference numbers from the
 * document. It then fills the recipient, and sets cash on delivery, insurance and the service
 * flags from the settings. GetPodpaczki builds the package list, and one of two private helpers
 * fills the recipient, either from the main contractor or from the document's shipping address.
 * All results are written into the new ListDPD returned to the caller; the pickup conversion
 * starts from this result and changes parts of it.
 */
using System;
using System.Collections.Generic;

using DorvaTor.Model.SubiektNexo.ATRYBUTY;
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.Model.PRZEWOZNIK.DPD;
using DorvaTor.Model.PRZEWOZNIK.DPD.ENUMS;
using DorvaTor.ModelSTD.ATRYBUTY.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON;

namespace DorvaTor.SUBIEKT_NEXO.DO_DPD
{
    public static class DokumentSnDoListDPD
    {
        public static ListDPD Konwertuj(DokumentSubiektNexo dokument, UstawieniaDokumentSnDoListDPD ustawienia, KontoDPD kontoDPD)
        {
            // Called first, before anything is built from the document or the account.
            ustawienia.SprawdzCzySaZaszlosci();

            ListDPD list = new ListDPD();

            list.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), kontoDPD);

            list.MetodaEksportu = MetodaEksportuEnum.DPD;

            // Package count and contents depend only on the document and the settings, not on any
            // other field of the list.
            list.Podpaczki = GetPodpaczki(dokument, ustawienia);

            list.IdDPD = 0;

            // Sender fields come from the DPD account, not from the document, so every label made
            // with the same account has the same sender.
            list.NadawcaFid = kontoDPD.Fid;
            list.NadawcaNazwaFirmy = kontoDPD.NazwaFirmy;
            list.NadawcaNazwisko = kontoDPD.Nazwisko;
            list.NadawcaKodKraju = kontoDPD.KodKraju;
            list.NadawcaKodPocztowy = kontoDPD.KodPocztowy;
            list.NadawcaAdres = kontoDPD.Adres;
            list.NadawcaMiasto = kontoDPD.Miasto;
            list.NadawcaTelefon = kontoDPD.NumerTelefonu;
            list.NadawcaEmail = kontoDPD.Email;

            // Each of the three references is resolved by OpisNexoService from the document, using
            // its own description setting.
            list.NumerReferencyjny1 = OpisNexoService.Get(dokument, ustawienia.OpisReferencja1);
            list.NumerReferencyjny2 = OpisNexoService.Get(dokument, ustawienia.OpisReferencja2);

            list.NumerReferencyjny3 = OpisNexoService.Get(dokument, ustawienia.OpisReferencja3);

            // The flag picks the recipient source: the document's main contractor or its
            // AdresDoWysylki. Both helpers write the same set of recipient fields.
            if (ustawienia.AdresOdbiorcyZAdresuGlownego)
            {
                KontrahentSubiektNexo kontrahent = MODEL.WyborAdresu.GlownyKontrahenta(dokument);
                UstawDaneOdbiorcyZKontrahenta(list, kontrahent);
            }
            else
            {
                UstawDaneOdbiorcy(list, dokument.AdresDoWysylki);
            }

            list.KwotaPobrania = dokument.KwotaPobrania;
            // Enum.Parse ignores case here, so currency text differing only in letter case maps to
            // the same WalutaDpd member. Text with no matching member throws ArgumentException,
            // and no label is returned.
            list.PobranieWaluta = (WalutaDpd)Enum.Parse(typeof(WalutaDpd), dokument.Waluta, true);

            list.KwotaUbezpieczenia = UbezpieczenieNexoService.Get(dokument, ustawienia.Ubezpieczenie);
            // Insurance uses the same document currency as cash on delivery, parsed again the same
            // way.
            list.UbezpieczenieWaluta = (WalutaDpd)Enum.Parse(typeof(WalutaDpd), dokument.Waluta, true);

            list.OdbiorWlasny = ustawienia.OdbiorWlasny;
            list.DoRakWlasnych = ustawienia.DoRakWlasnych;
            list.ZwrotDokumentow = ustawienia.ZwrotDokumentow;
            list.DoreczenieDoOsobyFizycznej = ustawienia.DoreczenieDoOsobyFizycznej;
            list.PaczkaDox = ustawienia.PaczkaDox;
            list.UslugaWniesienia = ustawienia.UslugaWniesienia;

            return list;
        }

        private static void UstawDaneOdbiorcyZKontrahenta(ListDPD list, KontrahentSubiektNexo kontrahent)
        {
            list.OdbiorcaNazwaFirmy = kontrahent.Nazwa;
            // Surname is always cleared, so the contractor name goes only into the company field;
            // the pickup conversion relies on this when it moves the name.
            list.OdbiorcaNazwisko = string.Empty;
            list.OdbiorcaKodKraju = kontrahent.KodPanstwa;
            list.OdbiorcaKodPocztowy = kontrahent.KodPocztowy;
            list.OdbiorcaMiasto = kontrahent.Miejscowosc;
            // Street, house number and flat number are joined into one address line by
            // StringUtils.GetUlicaZNumerem.
            list.OdbiorcaAdres = DorvaTor.Model.UTILS.StringUtils.GetUlicaZNumerem(kontrahent.Ulica, kontrahent.NumerDomu, kontrahent.NumerLokalu);

            list.OdbiorcaEmail = kontrahent.Email;
            list.OdbiorcaTelefon = kontrahent.Telefon;
        }

        private static void UstawDaneOdbiorcy(ListDPD list, AdresSubiektNexo adres)
        {
            list.OdbiorcaNazwaFirmy = adres.Nazwa;
            // Same field layout as the contractor variant, read from the shipping address instead;
            // the surname is cleared here too.
            list.OdbiorcaNazwisko = string.Empty;
            list.OdbiorcaKodKraju = adres.KodKraju;
            list.OdbiorcaKodPocztowy = adres.KodPocztowy;
            list.OdbiorcaMiasto = adres.Miejscowosc;
            list.OdbiorcaAdres = DorvaTor.Model.UTILS.StringUtils.GetUlicaZNumerem(adres.Ulica, adres.NumerDomu, adres.NumerLokalu);

            list.OdbiorcaEmail = adres.Email;
            list.OdbiorcaTelefon = adres.Telefon;
        }

        private static List<PodpaczkaDPD> GetPodpaczki(DokumentSubiektNexo dokument, UstawieniaDokumentSnDoListDPD ustawienia)
        {
            int liczbaPaczek = (new LiczbaPaczekNexoService(ustawienia.LiczbaPaczek)).Wyznacz(dokument);

            // A count below one yields an empty list, so the label carries no packages instead of
            // failing.
            if (liczbaPaczek < 1)
            {
                return new List<PodpaczkaDPD>();
            }

            List<PodpaczkaDPD> podpaczki = new List<PodpaczkaDPD>();
            // Each package is a separate object with the same default dimensions and the same
            // description.
            for (int i = 0; i < liczbaPaczek; i++)
            {
                PodpaczkaDPD paczka = new PodpaczkaDPD();

                paczka.Dlugosc = ustawienia.DomyslnaDlugosc;
                paczka.Wysokosc = ustawienia.DomyslnaWysokosc;
                paczka.Szerokosc = ustawienia.DomyslnaSzerokosc;
                paczka.OpisZawartosci = OpisNexoService.Get(dokument, ustawienia.OpisZawartosci);

                // WagaZDokumentu takes precedence over UstawiajWageDomyslna. When neither is set,
                // Waga keeps whatever value a new PodpaczkaDPD starts with.
                if (ustawienia.WagaZDokumentu)
                {
                    // Every package gets the value derived from the whole document's
                    // MasaCalkowita, not a share of it. With MasaCalkowita 10 and three packages,
                    // each of the three carries the weight derived from 10.
                    paczka.Waga = (decimal) Zaokraglanie.WGoreDoCalkowitej(dokument.MasaCalkowita);
                }
                else if (ustawienia.UstawiajWageDomyslna)
                {
                    paczka.Waga = ustawienia.DomyslnaWaga;
                }
                
                podpaczki.Add(paczka);
            }

            return podpaczki;
        }
    }
}
