/*
 * Builds a GLS shipping label (ListGls) from a Subiekt GT document, using per-integration settings
 * and a GLS account. Konwertuj records the source data and the sender from the account. It then
 * fills the recipient, parcels, reference, remarks, cost centre text and services through private
 * helpers. Text built from document attributes is read through one shared
 * AtrybutySubiektGtService. Services are computed before the final step, which swaps sender and
 * recipient when pick-and-return ends up enabled.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.GLS;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model;
using System.Text.RegularExpressions;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.Model.UTILS;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;

namespace DorvaTor.SUBIEKT_GT.DO_GLS
{
    public static class SubiektGtDoGls
    {
        public static ListGls Konwertuj(DokumentSubiektGT dokument, SubiektGtDoGlsUstawienia ustawienia, KontoGls konto)
        {
            var service = new AtrybutySubiektGtService();

            var list = new ListGls();
            // Stores the document's source data and import date together with the account on the
            // label before any other fields are filled.
            list.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), konto);
            list.MetodaEksportu = ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.Gls;

            list.AdresNadawcy = AdresZKontaktemGls.UtworzNaPodstawie(konto.AdresNadawcy);
            list.AdresOdbiorcy = GetOdbiorca(dokument, ustawienia);
            list.Podpaczki = GetPaczki(dokument, ustawienia, service);
            list.NumerReferencyjny = GetNumerReferencyjny(dokument, ustawienia, service);
            list.Uwagi = GetUwagi(dokument, ustawienia, service);
            // The attribute text is appended to whatever Mpk the label already holds rather than
            // replacing it.
            list.Mpk = list.Mpk + service.GetTekst(dokument, ustawienia.AtrybutyMpk);
            // Uslugi must be assigned before the pick-and-return check below reads it, so this
            // call has to stay ahead of the swap.
            list.Uslugi = GetUslugi(dokument, ustawienia);

            // jeżeli usługa pick and return jest zaznaczona
            // to zamień odbiorcę z nadawcą
            if (list.Uslugi.PickAndReturn)
            {
                list.ZamienOdbiorceZNadawca();
            }
            return list;
        }

        /// <summary>
        /// Collects up to three optional parts in fixed order and joins them with "; ": the full
        /// document number, the document title (or just the regex match from it), and attribute
        /// text. For example, number "FS 12" and title "Zam 555" with regex \d+ give "FS 12; 555".
        /// </summary>
        private static string GetNumerReferencyjny(DokumentSubiektGT dokument, SubiektGtDoGlsUstawienia ustawienia, AtrybutySubiektGtService atrybuty)
        {
            var wartosci = new List<string>();
            if (ustawienia.DodajNumerDokumentuDoNrRef)
            {
                wartosci.Add(dokument.NumerPelny);
            }

            if (ustawienia.DodajTytulDokumentuDoNrRef && !string.IsNullOrWhiteSpace(dokument.DokumentTytul))
            {
                // jeżeli jest wyrażenie regularne to szukaj dopasowania do wyrażenia
                if (!string.IsNullOrWhiteSpace(ustawienia.DodajTytulDokumentuDoNrRefRegex))
                {
                    // When a regex is configured and does not match, the title contributes nothing
                    // at all; the whole title is not used as a fallback.
                    var match = Regex.Match(dokument.DokumentTytul, ustawienia.DodajTytulDokumentuDoNrRefRegex);
                    if (match.Success)
                    {
                        wartosci.Add(match.Value);
                    }
                }
                else
                {
                    wartosci.Add(dokument.DokumentTytul);
                }
            }

            if (ustawienia.AtrybutyNrRef.CzyZdefiniowane())
            {
                wartosci.Add(atrybuty.GetTekst(dokument, ustawienia.AtrybutyNrRef));
            }

            return wartosci.ZlaczStringi("; ");
        }

        /// <summary>
        /// Starts from the fixed settings flags, then lets conditional rules override
        /// pick-and-return and exchange. The currency is always left empty here.
        /// </summary>
        private static UslugiGls GetUslugi(DokumentSubiektGT dokument, SubiektGtDoGlsUstawienia ustawienia)
        {
            var uslugi = new UslugiGls();
            uslugi.KwotaPobrania = dokument.KwotaPobrania;
            uslugi.WalutaPobrania = string.Empty;
            uslugi.DoreczenieDo10 = ustawienia.ZaznaczajDorDo10;
            uslugi.DoreczenieDo12 = ustawienia.ZaznaczajDorDo12;
            uslugi.DostawaWSobote = ustawienia.ZaznaczajDostWSobote;
            uslugi.PickAndReturn = ustawienia.ZaznaczajPickAndReturn;

            // A conditional rule applies only when it is ticked in the settings and the global
            // feature flag for conditionally enabled services is on. Its result replaces the
            // static pick-and-return value, so it can turn the service off as well as on.
            if (ustawienia.ZaznaczajPickAndReturnWarunkowo.Zaznaczony && AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtWarunkowoWlaczaneUslugi)
            {
                var boolService = new BoolWarunkowySubiektGtService(ustawienia.ZaznaczajPickAndReturnWarunkowo, dokument);
                uslugi.PickAndReturn = boolService.CzyZaznaczyc();
            }

            // Exchange is only ever set through this conditional path; otherwise it keeps the
            // default value of UslugiGls.
            if (ustawienia.ZaznaczajExchangeWarunkowo.Zaznaczony && AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtWarunkowoWlaczaneUslugi)
            {
                var boolService = new BoolWarunkowySubiektGtService(ustawienia.ZaznaczajExchangeWarunkowo, dokument);
                uslugi.Exchange = boolService.CzyZaznaczyc();
            }
            return uslugi;
        }

        /// <summary>
        /// Builds the remarks from, in order: fixed text, full number, final number, source number,
        /// original number and attribute text. Each part is included only when its setting is on,
        /// and all parts are joined with "; ".
        /// </summary>
        private static string GetUwagi(DokumentSubiektGT dokument, SubiektGtDoGlsUstawienia ustawienia, AtrybutySubiektGtService atrybuty)
        {
            var list = new List<string>();
            if (!string.IsNullOrWhiteSpace(ustawienia.StaleUwagi))
            {
                list.Add(ustawienia.StaleUwagi);
            }
            if (ustawienia.DodajNumerDokumentuDoUwag)
            {
                list.Add(dokument.NumerPelny);
            }
            if (ustawienia.DodajNumerFunalnyDoUwag)
            {
                list.Add(dokument.NumerKoncowy);
            }
            if (ustawienia.DodajNumerZrodlowyDoUwag)
            {
                list.Add(dokument.NumerZrodlowy);
            }
            if (ustawienia.DodajNumerOryginaluDoUwag)
            {
                list.Add(dokument.NumerOryginalu);
            }
            if (ustawienia.AtrybutyUwag.CzyZdefiniowane())
            {
                list.Add(atrybuty.GetTekst(dokument, ustawienia.AtrybutyUwag));
            }

            return list.ZlaczStringi("; ");
        }

        /// <summary>
        /// Creates one parcel per counted package. Every parcel gets the same attribute-based
        /// reference and the same weight.
        /// </summary>
        private static List<PodpaczkaGls> GetPaczki(DokumentSubiektGT dokument, SubiektGtDoGlsUstawienia ustawienia, AtrybutySubiektGtService atrybutyService)
        {
            var liczbaPaczek = 1;
            // The count defaults to 1 unless attributes for it are configured. If the attribute
            // value is zero or negative, the loop never runs and an empty list is returned.
            if (ustawienia.LiczbaPaczek?.Any() == true)
            {
                liczbaPaczek = atrybutyService.GetCalkowita(dokument, ustawienia.LiczbaPaczek);
            }

            var paczki = new List<PodpaczkaGls>();
            for (int i = 0; i < liczbaPaczek; i++)
            {
                var paczka = new PodpaczkaGls();
                paczka.Referencja = atrybutyService.GetTekst(dokument, ustawienia.ReferencjaPaczki);
                if (ustawienia.WagaZDokumentu)
                {
                    paczka.Waga = dokument.WagaPozycji;
                }
                // This check runs after the document-weight check, so when both options are on,
                // the default weight wins. When neither is on, Waga keeps its default from
                // PodpaczkaGls.
                if (ustawienia.WstawiajDomyslnaWage)
                {
                    paczka.Waga = ustawienia.DomyslnaWaga;
                }

                paczki.Add(paczka);
            }

            return paczki;
        }

        /// <summary>
        /// Builds the recipient from the document's delivery address, not from the contractor
        /// record.
        /// </summary>
        private static AdresZKontaktemGls GetOdbiorca(DokumentSubiektGT dokument, SubiektGtDoGlsUstawienia ustawienia)
        {
            var adres = new AdresZKontaktemGls();
            adres.Nazwa1 = dokument.AdresDostawy.Nazwa;
            // A blank or whitespace country code falls back to the configured default country.
            adres.KodKraju = !string.IsNullOrWhiteSpace(dokument.AdresDostawy.KodKraju) ? dokument.AdresDostawy.KodKraju : ustawienia.DomyslnyKodKraju;
            adres.KodPocztowy = dokument.AdresDostawy.KodPocztowy;
            adres.Miasto = dokument.AdresDostawy.Miasto;
            adres.Ulica = dokument.AdresDostawy.GetStreetHouseFlat();

            adres.Telefon = dokument.AdresDostawy.Telefon;
            adres.OsobaKontaktowa = dokument.AdresDostawy.Email;
            return adres;
        }
    }
}
