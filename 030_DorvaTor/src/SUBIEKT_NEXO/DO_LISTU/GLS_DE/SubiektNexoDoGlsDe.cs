/*
 * Converts a Subiekt nexo document into a GLS DE shipment (ListGlsDe) by combining the document
 * with the processing settings, the GLS DE account and the print settings. Get fills the
 * shipment-level data: source data, export method, today's ship date, a PDF label of the
 * configured size, the customer number, an optional alternative sender, the recipient built from
 * the document's shipping address, semicolon-separated references and the incoterm. GetPaczki then
 * creates the configured number of packages, and GetUslugi attaches the shipment services to the
 * first package only. The configurable texts and amounts are resolved through the shared Nexo
 * services in the COMMON namespace.
 */
using DorvaTor.Model.COMON.ABSTRAKTY;
using DorvaTor.Model.PRZEWOZNIK.GLS_DE;
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.GLS_DE
{
    public class SubiektNexoDoGlsDe
    {
        public static ListGlsDe Get(DokumentSubiektNexo dokument, SubiektNexoDoGlsDeUstawienia ustawienia,
            KontoGlsDe konto, UstawieniaWydrukuGlsDe ustawieniaWydruku)
        {
            var list = new ListGlsDe();

            list.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), konto);
            list.MetodaEksportu = MetodaEksportuEnum.GlsDe;

            // The ship date is today's local date with a zero time part, not a date taken from the
            // document.
            list.DataNadania = DateTime.Today;

            list.WielkoscEtykiety = ustawieniaWydruku.WielkoscEtykiety;
            list.FormatEtykiety = Model.PRZEWOZNIK.GLS_DE.ENUMS.FormatEtykietyGlsDe.PDF;

            list.NumerKlienta = konto.NumerKlienta;
            // An alternative sender is set only when the account flag is on; otherwise
            // NadawcaAlternatywny keeps its default.
            if (konto.CzyAlternatywnyAdresNadawcy)
            {
                list.NadawcaAlternatywny = konto.AdresNadawcy;
            }

            list.Odbiorca = GetOdbiorca(dokument);

            var referencje = OpisNexoService.Get(dokument, ustawienia.ReferencjeList);
            // A whitespace-only or empty reference string leaves Referencje at its default.
            // Otherwise "A;B" becomes ["A","B"], and empty pieces are kept, so "A;;B" yields three
            // entries.
            if (!string.IsNullOrWhiteSpace(referencje))
            {
                list.Referencje = referencje.Split(';').ToList();
            }

            // A null incoterm in the settings is sent as an empty string.
            list.Incoterm = ustawienia.Incoterm ?? string.Empty;

            list.Paczki = GetPaczki(dokument, ustawienia);

            return list;
        }

        private static List<PaczkaGlsDe> GetPaczki(DokumentSubiektNexo dokument,
            SubiektNexoDoGlsDeUstawienia ustawienia)
        {
            var paczki = new List<PaczkaGlsDe>();
            // When the resolved count is zero or negative the loop does not run, the list stays
            // empty and no services are attached.
            int liczbaPaczek = LiczbaPaczekNexoService.Get(dokument, ustawienia.LiczbaPaczek);
            for (int i = 0; i < liczbaPaczek; i++)
            {
                var paczka = new PaczkaGlsDe();

                // Each iteration calls the same services with the same document and settings, so
                // packages are not weighted or described individually.
                paczka.Waga = WagaNexoService.Get(dokument, ustawienia.Waga);

                var referencjePaczka = OpisNexoService.Get(dokument, ustawienia.ReferencjePaczek);
                if (!string.IsNullOrWhiteSpace(referencjePaczka))
                {
                    paczka.Referencje = referencjePaczka.Split(';').ToList();
                }

                paczka.Uwagi = OpisNexoService.Get(dokument, ustawienia.UwagiPaczka);

                paczki.Add(paczka);
            }

            if (paczki.Any())
            {
                // Services, including cash on delivery and insurance, are attached once per
                // shipment through the first package.
                paczki[0].Uslugi = GetUslugi(dokument, ustawienia);
            }

            return paczki;
        }

        private static UslugiGlsDe GetUslugi(DokumentSubiektNexo dokument, SubiektNexoDoGlsDeUstawienia ustawienia)
        {
            var uslugi = new UslugiGlsDe();

            // Cash on delivery is set only for a positive amount, rounded to two places, so 19.999
            // becomes 20.00.
            if (dokument.KwotaPobrania > 0)
            {
                uslugi.KwotaPobrania = Math.Round(dokument.KwotaPobrania, 2);
            }
            // The cash-on-delivery reference is filled even when no amount was set above.
            uslugi.ReferencjaPobrania = OpisNexoService.Get(dokument, ustawienia.ReferencjaPobrania);

            var ubezpieczenie = UbezpieczenieNexoService.Get(dokument, ustawienia.Ubezpieczenie);
            if (ubezpieczenie > 0)
            {
                uslugi.AddOnliability = Math.Round(ubezpieczenie, 2);
            }

            uslugi.Guaranteed24 = ustawienia.Guaranteed24;
            uslugi.FlexDelivery = ustawienia.FlexDelivery;
            uslugi.ThinkGreen = ustawienia.ThinkGreen;
            uslugi.DocumentReturn = ustawienia.DocumentReturn;
            uslugi.Proof = ustawienia.Proof;
            uslugi.PrivateDelivery = ustawienia.PrivateDelivery;
            uslugi.ExWorks = ustawienia.ExWorks;
            uslugi.Exchange = ustawienia.Exchange;

            return uslugi;
        }

        private static AdresGlsDe GetOdbiorca(DokumentSubiektNexo dokument)
        {
            var adres = dokument.AdresDoWysylki;

            var odbiorca = new AdresGlsDe();

            odbiorca.Nazwa1 = adres.Nazwa;

            odbiorca.Ulica1 = adres.Ulica;
            if (!string.IsNullOrWhiteSpace(adres.NumerDomu))
            {
                odbiorca.Budynek1 = adres.NumerDomu;
            }
            // When the flat number is present it is appended after a slash, so house "12" and flat
            // "5" give "12/5". When the house number is blank, the slash part is appended to
            // whatever Budynek1 already holds.
            if (!string.IsNullOrWhiteSpace(adres.NumerLokalu))
            {
                odbiorca.Budynek1 += "/" + adres.NumerLokalu;
            }

            odbiorca.Miasto = adres.Miejscowosc;
            odbiorca.KodKraju = adres.KodKraju;
            odbiorca.KodPocztowy = adres.KodPocztowy;

            // No contact person is sent; it is always an empty string.
            odbiorca.OsKontaktowa = string.Empty;
            odbiorca.Telefon = adres.Telefon;
            odbiorca.Email = adres.Email;

            return odbiorca;
        }
    }
}
