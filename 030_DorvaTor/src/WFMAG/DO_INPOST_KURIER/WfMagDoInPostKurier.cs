/*
 * Builds a ListInPost courier shipment from a DokumentWfMag, a settings object and sender data
 * supplied by the caller. Konwertuj fills the label format, insurance, recipient, parcel,
 * cash-on-delivery and extra-service fields in sequence. It calls GetOpisZawartosci for the
 * content description and GetPaczki for the parcel list, and keeps no state between calls.
 */
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX;
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST;
using DorvaTor.WFMAG.MODEL.DOKUMENTY;
using DorvaTor.WFMAG.MODEL.ADRESY;
using System.Collections.Generic;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.WFMAG.DO_INPOST_KURIER
{
    public class WfMagDoInPostKurier
    {
        public static ListInPost Konwertuj(DokumentWfMag dokument, WfMagDoInPostKurierUstawienia ust,
            Lokacja daneNadawcy)
        {
            var list = new ListInPost();

            list.FormatEtykiety = ust.FormatEtykiety;
            // The document's gross value takes precedence over the fixed default amount; with
            // neither flag set, KwotaUbezpieczenia is left as ListInPost initializes it.
            if (ust.UbezpieczenieZWartosci)
            {
                list.KwotaUbezpieczenia = dokument.WartoscBrutto;
            }
            else if (ust.DomyslneUbezpieczenie)
            {
                list.KwotaUbezpieczenia = ust.DomyslnaKwotaUbezpieczenia;
            }

            list.Mpk = string.Empty;

            list.Nadawca = daneNadawcy;

            list.Odbiorca = new Lokacja();
            WyznaczonyAdresDostawyWfMag del = dokument.MiejsceDostawy;
            // A non-blank company name marks the recipient as a company and becomes its Nazwa;
            // otherwise the recipient's personal name is used for Nazwa.
            list.Odbiorca.CzyFirma = !string.IsNullOrWhiteSpace(del.NazwaFirmy);
            list.Odbiorca.Nazwa = !string.IsNullOrWhiteSpace(del.NazwaFirmy) ? del.NazwaFirmy : del.NazwaOdbiorcy;
            list.Odbiorca.Nazwisko = del.NazwaOdbiorcy;
            // A blank recipient name is replaced by "." so Nazwisko is never left empty.
            if (string.IsNullOrWhiteSpace(list.Odbiorca.Nazwisko))
            {
                list.Odbiorca.Nazwisko = ".";
            }

            list.Odbiorca.Email = del.Email;
            list.Odbiorca.KodKraju = del.KodKraju;
            list.Odbiorca.KodPocztowy = del.KodPocztowy;
            list.Odbiorca.Miasto = del.Miejscowosc;
            // The combined street-and-number text goes whole into NazwaUlicy, which is why
            // NumerDomu and NumerLokalu are set to empty strings.
            list.Odbiorca.NazwaUlicy = del.UlicaNrDom;
            list.Odbiorca.NumerDomu = string.Empty;
            list.Odbiorca.NumerLokalu = string.Empty;
            list.Odbiorca.Telefon = del.Telefon;
            list.NumerListu = string.Empty;
            list.NumerZewnetrzny = ust.DodajNrDokumentuDoNrZewnetrznego ? dokument.Numer : string.Empty;
            list.OpisZawartosci = GetOpisZawartosci(dokument, ust);
            list.Paczki = GetPaczki(dokument, ust);

            // The bank account number from settings passes through JakoLiczba before the
            // cash-on-delivery object is built with the document's amount.
            list.Pobranie = new PobranieInPost(dokument.KwotaPobrania, DorvaTor.SELLO.KONWERTERY.NumerRachunkuBankowego.JakoLiczba(ust.NumerRachunkuBankowego));

            if (list.Pobranie != null)
            {
                // Insurance is raised to the cash-on-delivery amount when the option is on. For
                // example, insurance 500 with cash on delivery 800 gives 800, cash on delivery 300
                // leaves 500, and 0 changes nothing.
                if (list.Pobranie.Kwota > 0 && ust.ZwiekszajUbezpieczenieDoWartosciPobrania &&
                    list.KwotaUbezpieczenia < list.Pobranie.Kwota)
                {
                    list.KwotaUbezpieczenia = list.Pobranie.Kwota;
                }
            }

            list.SerwisKurierski = ust.DomyslnySerwis;

            list.Uslugi = new UslugiDodatkoweInPost();
            list.Uslugi.DoreczenieNaSobote = ust.ZaznaczDoreczenieWSobote;
            list.Uslugi.SerwisEmail = ust.ZaznaczSerwisEmail;
            list.Uslugi.SerwisSms = ust.ZaznaczSerwisSMS;
            list.Uslugi.ZwrotDokumentow = ust.ZaznaczZwrotDokumentow;

            // Source data is recorded with no account object (null).
            list.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), null);

            list.MetodaEksportu = DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.InPostKurier;


            return list;
        }


        /// <summary>
        /// Returns exactly one parcel. Its weight is the document's item weight or the default
        /// weight, and its dimensions, non-standard flag and parcel type come from settings.
        /// </summary>
        private static List<PodpaczkaInPost> GetPaczki(DokumentWfMag paczka, WfMagDoInPostKurierUstawienia ust)
        {
            var data = new PodpaczkaInPost();
            if (ust.WagaZPozycjiDokumentu)
            {
                data.Waga = paczka.WagaPozycji;
            }
            else
            {
                data.Waga = ust.DomyslnaWagaPaczki;
            }

            data.CzyNiestandardowa = ust.DomyslnyNiestandard;
            data.Dlugosc = ust.DomyslnaDlugosc;
            data.Wysokosc = ust.DomyslnaWysokosc;
            data.Szerokosc = ust.DomyslnaSzerokosc;
            data.Rodzaj = ust.DomyslnyRodzajPaczki;


            return new List<PodpaczkaInPost>() { data };
        }

        /// <summary>
        /// Collects the fixed description, skipped when blank, and the document number if enabled,
        /// then joins them via ZlaczStringi with "; ". If both are present there are two parts; if
        /// neither is, the list passed to ZlaczStringi is empty.
        /// </summary>
        private static string GetOpisZawartosci(DokumentWfMag paczka, WfMagDoInPostKurierUstawienia set)
        {
            var opisy = new List<string>();
            if (!string.IsNullOrWhiteSpace(set.StalyOpisZawartosci))
            {
                opisy.Add(set.StalyOpisZawartosci);
            }

            if (set.DodajNrDokumentuDoOpisu)
            {
                opisy.Add(paczka.Numer);
            }

            return opisy.ZlaczStringi("; ");
        }
    }
}
