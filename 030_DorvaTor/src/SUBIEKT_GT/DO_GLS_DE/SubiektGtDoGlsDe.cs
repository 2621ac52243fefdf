/*
 * Builds a GLS Germany shipment (ListGlsDe) from a Subiekt GT document, the mapping settings, the
 * GLS account and the print settings. Get fills the header from the account and print settings and
 * takes the recipient from the document's delivery address. It then calls GetPaczki, which creates
 * the configured number of parcels from document attributes and passes the first parcel to
 * GetUslugi for the services block. One AtrybutySubiektGtService instance is created in Get and
 * passed down, so every attribute read for the document goes through it.
 */
using DorvaTor.Model.PRZEWOZNIK.GLS_DE;
using DorvaTor.Model.PRZEWOZNIK.GLS_DE.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.SUBIEKT_GT.DO_GLS_DE
{
    /// <summary>
    /// Holds only static methods, so one conversion keeps no state between calls.
    /// </summary>
    public class SubiektGtDoGlsDe
    {
        // https://api.gls-group.net/webservices/standard/v1/glspro/documentation/index.html#/operations/create order
        // https://api.gls-group.net/webservices/standard/v1/glspro/documentation/index.html#/operations/label

        public static ListGlsDe Get(DokumentSubiektGT dokument, SubiektGtDoGlsDeUstawienia ustawienia, KontoGlsDe konto, UstawieniaWydrukuGlsDe ustawieniaWydruku)
        {
            // This single instance is handed to GetPaczki and from there to GetUslugi.
            var atrybutyService = new AtrybutySubiektGtService();

            var list = new ListGlsDe();

            list.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), konto);
            list.MetodaEksportu = ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.GlsDe;
            // The shipping date is today's local date with no time part, taken at conversion time
            // rather than from the document.
            list.DataNadania = DateTime.Today;
            list.WielkoscEtykiety = ustawieniaWydruku.WielkoscEtykiety;

            // The label format is always PDF; only the label size comes from the print settings.
            list.FormatEtykiety = FormatEtykietyGlsDe.PDF;

            list.NumerKlienta = konto.NumerKlienta;
            // Each optional sender, pickup and return address is set only when its account flag is
            // on; otherwise the field keeps its default.
            if (konto.CzyAlternatywnyAdresNadawcy)
                list.NadawcaAlternatywny = konto.AdresNadawcy.KlonujSerializujac<AdresGlsDe>();
            if (konto.CzyAdresPodjecia)
                list.AdresPodjecia = konto.AdresPodjecia.KlonujSerializujac<AdresGlsDe>();
            if (konto.CzyAdresZwrotu)
                list.AdresZwrotu = konto.AdresZwrotu.KlonujSerializujac<AdresGlsDe>();

            //dane odbiorcy
            list.Odbiorca = GetOdbiorca(dokument);

            // The references come from one text attribute split on ';', so "A;B" yields two
            // entries. Empty segments are kept, so "A;;B" yields three. Blank or whitespace-only
            // text leaves Referencje unset.
            string references = atrybutyService.GetTekst(dokument, ustawienia.ReferencjeList);
            if (!string.IsNullOrWhiteSpace(references))
            { list.Referencje = references.Split(';').ToList(); }

            // A null Incoterm setting is sent as an empty string.
            list.Incoterm = ustawienia.Incoterm ?? string.Empty;

            list.Paczki = GetPaczki(dokument, ustawienia, atrybutyService);

            return list;
        }

        /// <summary>
        /// Creates as many parcels as the integer attribute LiczbaPaczek returns; zero or a
        /// negative count gives an empty list. Every parcel reads the same attributes of the same
        /// document, so all parcels get identical weight, references and remarks.
        /// </summary>
        private static List<PaczkaGlsDe> GetPaczki(DokumentSubiektGT dokument, SubiektGtDoGlsDeUstawienia ustawienia, AtrybutySubiektGtService atrybutyService)
        {
            var paczki = new List<PaczkaGlsDe>();
            int liczba = atrybutyService.GetCalkowita(dokument, ustawienia.LiczbaPaczek);
            for (int i = 0; i < liczba; i++)
            {
                var paczka = new PaczkaGlsDe();
                paczka.Waga = atrybutyService.GetRzeczywista(dokument, ustawienia.Waga);

                string references = atrybutyService.GetTekst(dokument, ustawienia.ReferencjePaczki);
                if (!string.IsNullOrWhiteSpace(references))
                { paczka.Referencje = references.Split(';').ToList(); }

                paczka.Uwagi = atrybutyService.GetTekst(dokument, ustawienia.UwawgiPaczka);

                paczki.Add(paczka);
            }

            // Only the first parcel carries services. With no parcels, GetUslugi is never called
            // and no services are sent.
            if (paczki.Any())
            {
                paczki[0].Uslugi = GetUslugi(dokument, ustawienia, atrybutyService);
            }

            return paczki;
        }

        /// <summary>
        /// Cash-on-delivery and insurance amounts are set only when positive and are rounded to two
        /// places with Math.Round's default banker's rounding, so 123.456 becomes 123.46 and 0.125
        /// becomes 0.12. The remaining service flags are copied from the settings unchanged.
        /// </summary>
        private static UslugiGlsDe GetUslugi(DokumentSubiektGT dokument, SubiektGtDoGlsDeUstawienia ustawienia, AtrybutySubiektGtService atrybutyService)
        {
            var uslugi = new UslugiGlsDe();

            if (dokument.KwotaPobrania > Decimal.Zero)
                uslugi.KwotaPobrania = Math.Round(dokument.KwotaPobrania, 2);

            // The COD reference is read and set even when there is no COD amount.
            uslugi.ReferencjaPobrania = atrybutyService.GetTekst(dokument, ustawienia.ReferencjaPobrania);

            decimal ubezpieczenie = atrybutyService.GetRzeczywista(dokument, ustawienia.Ubezpieczenie);
            if (ubezpieczenie > Decimal.Zero)
                uslugi.AddOnliability = Math.Round(ubezpieczenie, 2);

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

        /// <summary>
        /// The recipient comes from the document's delivery address, not the contractor record.
        /// House 12 and flat 5 merge into "12/5", and the contact person is always empty.
        /// </summary>
        private static AdresGlsDe GetOdbiorca(DokumentSubiektGT dokument)
        {
            var adres = dokument.AdresDostawy;
            var odbiorca = new AdresGlsDe();
            odbiorca.Nazwa1 = adres.Nazwa;
            odbiorca.Ulica1 = adres.Ulica;
            if (!string.IsNullOrWhiteSpace(adres.NumerDomu))
                odbiorca.Budynek1 = adres.NumerDomu;
            if (!string.IsNullOrWhiteSpace(adres.NumerLokalu))
                odbiorca.Budynek1 += ("/" + adres.NumerLokalu);
            odbiorca.Miasto = adres.Miasto;
            odbiorca.KodKraju = adres.KodKraju;
            odbiorca.KodPocztowy = adres.KodPocztowy;
            odbiorca.OsKontaktowa = String.Empty;
            odbiorca.Telefon = adres.Telefon;
            odbiorca.Email = adres.Email;

            return odbiorca;
        }
    }
}
