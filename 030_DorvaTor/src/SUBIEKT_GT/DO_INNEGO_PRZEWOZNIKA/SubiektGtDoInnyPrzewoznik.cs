/*
 * Converts a Subiekt GT document into a shipment for a generic carrier. Konwertuj records the
 * source data and export method, takes the sender straight from the account and builds the
 * recipient from the document's delivery address. It also creates exactly one sub-parcel whose
 * weight is the document's WagaPozycji.
 */
using DorvaTor.Model.PRZEWOZNIK.INNY_PRZEWOZNIK;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL;
using System;
using System.Collections.Generic;

namespace DorvaTor.SUBIEKT_GT.DO_INNEGO_PRZEWOZNIKA
{
    public static class SubiektGtDoInnyPrzewoznik
    {
        public static ListInnegoPrzewoznika Konwertuj(DokumentSubiektGT dokument, KontoInnegoPrzewoznika konto)
        {
            var list = new ListInnegoPrzewoznika();

            // The source data, import date and account are recorded on the shipment before the
            // carrier fields are filled.
            list.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.DataImportu, konto);
            list.MetodaEksportu = ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.InnyPrzewoznik;

            list.Nadawca = konto.DaneNadawcy;
            list.Odbiorca = GetOdbiorca(dokument);
            // Only one sub-parcel is created, whatever the number of document items.
            list.Podpaczki = GetPodpaczki(dokument.WagaPozycji);
            list.DataNadania = DateTime.Today;
            list.KwotaPobrania = dokument.KwotaPobrania;
            // Insurance is always zero, and the content description is the document's full number
            // rather than its items.
            list.KwotaUbezpieczenia = Decimal.Zero;
            list.OpisZawartosci = dokument.NumerPelny;
            list.Uwagi = string.Empty;

            return list;
        }

        /// <summary>
        /// Wraps the given weight in a single-element list; a zero weight is passed through
        /// unchanged.
        /// </summary>
        static List<PodpaczkaInnegoPrzewoznika> GetPodpaczki(decimal waga)
        {
            var podpaczka = new PodpaczkaInnegoPrzewoznika();
            podpaczka.Waga = waga;

            return new List<PodpaczkaInnegoPrzewoznika>() { podpaczka };
        }

        static OdbiorcaInnegoPrzewoznika GetOdbiorca(DokumentSubiektGT dokument)
        {
            var odbiorca = new OdbiorcaInnegoPrzewoznika();
            odbiorca.NazwaFirmy = dokument.AdresDostawy.Nazwa;
            // The recipient's external number is the document's recipient symbol.
            odbiorca.NumerZewnetrzny = dokument.SymbolOdbiorcy;
            odbiorca.KodKraju = dokument.AdresDostawy.KodKraju;
            odbiorca.KodPocztowy = dokument.AdresDostawy.KodPocztowy;
            odbiorca.Miasto = dokument.AdresDostawy.Miasto;
            odbiorca.Ulica = dokument.AdresDostawy.Ulica;
            // The house and flat numbers stay in separate fields here, unlike the merged forms
            // used for GLS and InPost.
            odbiorca.NumerDomu = dokument.AdresDostawy.NumerDomu;
            odbiorca.NumerLokalu = dokument.AdresDostawy.NumerLokalu;
            odbiorca.Telefon = dokument.AdresDostawy.Telefon;
            odbiorca.Email = dokument.AdresDostawy.Email;

            return odbiorca;
        }
    }
}
