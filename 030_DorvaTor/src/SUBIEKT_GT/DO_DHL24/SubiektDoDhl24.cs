/*
 * Builds one DHL24 shipment (ListDhl24) from one Subiekt GT document, using a settings object and
 * a DHL24 account. Konwertuj is the single public entry point. It takes the payer and sender from
 * the account and the recipient from the document's delivery address. Four helpers build the
 * content, comment, reference and MPK text, sharing one AtrybutySubiektGtService instance. The
 * service type depends on the recipient's country code and on global AdminPrefs feature flags.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;
using System;
using System.Collections.Generic;

namespace DorvaTor.SUBIEKT_GT.DO_DHL24
{
    public class SubiektDoDhl24
    {
        public static ListDhl24 Konwertuj(DokumentSubiektGT dokument, SubiektDoDhl24Ustawienia ustawienia, KontoDhl24 konto)
        {
            // A single attribute service is created per conversion and handed to all four text
            // helpers, which pass it their own attribute list from the settings.
            var atrybuty = new AtrybutySubiektGtService();

            var list = new ListDhl24();

            list.MetodaEksportu = MetodaEksportuEnum.Dhl24;
            list.NumerPlatnika = konto.NumerKlienta;
            // The list's own GetDaneZrodla result is passed back to ZapiszDaneZrodla together with
            // the document's import date and the account.
            list.ZapiszDaneZrodla(list.GetDaneZrodla(), dokument.GetDataImportu(), konto);

            list.Nadawca = konto.Nadawca.KlonujSerializujac();
            // The country code fallback happens inside GetOdbiorca, so the branch near the end of
            // Konwertuj already sees the defaulted value.
            list.Odbiorca = GetOdbiorca(dokument, ustawienia.DomyslnyKodKraju);

            // Pickup is always today's date at conversion time, with a zero time part from
            // DateTime.Today; only the pickup window comes from settings.
            list.DataOdbioru = DateTime.Today;
            list.PoczatekZakresuOdbioru = ustawienia.PoczatekZakresuOdbioru;
            list.KoniecZakresuOdbioru = ustawienia.KoniecZakresuOdbioru;

            list.KwotaPobrania = dokument.KwotaPobrania;
            // Insurance is either the document value or a fixed default, and may then be raised to
            // the cash-on-delivery amount; e.g. value 150 and COD 200 gives 200 when
            // ZwiekszajUbezpieczenieDoKwotyPobrania is on and 150 when it is off.
            list.KwotaUbezpieczenia = ustawienia.UbezpieczenieZWartosci ? dokument.Wartosc : ustawienia.DomyslnaKwotaUbezpieczenia;
            if(ustawienia.ZwiekszajUbezpieczenieDoKwotyPobrania && list.KwotaUbezpieczenia < list.KwotaPobrania)
            {
                list.KwotaUbezpieczenia = list.KwotaPobrania;
            }
            list.Zawartosc = GetOpisZawartosci(dokument, ustawienia, atrybuty);
            list.Komentarz = GetKomentarz(dokument, ustawienia, atrybuty);
            list.NumerReferencyjny = GetReferencja(dokument, ustawienia, atrybuty);
            list.Mpk = GetMpk(dokument, ustawienia, atrybuty);

            // The shipment always carries exactly one sub-package entry, and its Liczba holds the
            // configured package count.
            list.Podpaczki = GetPodpaczki(dokument, ustawienia);

            list.Uslugi = new UslugiDhl24();

            // These three flags are copied from settings first, because the foreign-country branch
            // below may overwrite InformacjaPrzedDoreczeniem.
            list.Uslugi.PotwierdzenieDoreczenia = ustawienia.PotwierdzeniePrzyDoreczeniu;
            list.Uslugi.InformacjaPrzedDoreczeniem = ustawienia.InformacjaPrzedDoreczeniem;
            list.Uslugi.Preawizacja = ustawienia.Preawizacja;
            
            // An empty code is possible only when both the address code is blank and the default
            // code is null or empty; such a shipment gets the domestic default type. A
            // whitespace-only default is not empty here, so it goes to the foreign branch.
            if(string.IsNullOrEmpty(list.Odbiorca.KodKraju))
            {
                list.Uslugi.TypUslugiPrzewozowej = ustawienia.DomyslnyTypUslugi;
            }
            else if(list.Odbiorca.KodKraju.ToUpper() != "PL")
            {
                // The foreign service type is used only when this global feature flag is on;
                // otherwise foreign shipments get the same default type as domestic ones.
                if(Model.COMON.AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtWyborUslugiDlaPrzesylekZagranicznychDhl)
                    list.Uslugi.TypUslugiPrzewozowej = ustawienia.DomyslnyTypUslugiZagranicznej;
                else
                    list.Uslugi.TypUslugiPrzewozowej = ustawienia.DomyslnyTypUslugi;

                // Pre-delivery information is switched off for foreign shipments only when both
                // the global flag and the per-settings option are true.
                if(Model.COMON.AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtWylaczaniePdiDlaPrzesylkeZagranicznychDhl && ustawienia.InformacjaPrzedDoreczeniemTylkoDlaUslugiKrajowej)
                {
                    list.Uslugi.InformacjaPrzedDoreczeniem = false;
                }
            }
            else
            {
                list.Uslugi.TypUslugiPrzewozowej = ustawienia.DomyslnyTypUslugi;
            }

            return list;
        }

        /// <summary>
        /// Weight is either the document's WagaPozycji passed through
        /// Zaokraglanie.WGoreDoCalkowitej or the default weight from settings. Dimensions, type,
        /// non-standard flag and count always come from settings.
        /// </summary>
        private static List<PodpaczkaDhl24> GetPodpaczki(DokumentSubiektGT dokument, SubiektDoDhl24Ustawienia ustawienia)
        {
            var podpaczka = new PodpaczkaDhl24();
            
            podpaczka.Typ = ustawienia.DomyslnyTypPaczki;
            podpaczka.Waga = ustawienia.WagaZDokumentu ? Zaokraglanie.WGoreDoCalkowitej(dokument.WagaPozycji) : ustawienia.DomyslnaWagaPaczki;
            podpaczka.Dlugosc = ustawienia.DomyslnaDlugosc;
            podpaczka.Szerokosc = ustawienia.DomyslnaSzerokosc;
            podpaczka.Wysokosc = ustawienia.DomyslnaWysokosc;
            
            podpaczka.CzyNiestandard = ustawienia.DomyslnyNiestandard;

            podpaczka.Liczba = ustawienia.DomyslnaLiczbaOpakowan;

            return new List<PodpaczkaDhl24>() { podpaczka };
        }

        /// <summary>
        /// Parts are collected in a fixed order: full number, source number, final number, constant
        /// text, then attribute text, and joined with "; ". Document numbers are added as they are.
        /// Only the constant and the attribute text go through the whitespace check. E.g. number
        /// "FS 12" plus constant "X" gives the list ["FS 12", "X"].
        /// </summary>
        private static string GetReferencja(DokumentSubiektGT dokument, SubiektDoDhl24Ustawienia ustawienia, AtrybutySubiektGtService atrybuty)
        {
            var tab = new List<string>();
            if(ustawienia.DodajNumerDokumentuDoReferencji)
            {
                tab.Add(dokument.NumerPelny);
            }

            if (ustawienia.DodajNumerZrodlowyDoReferencji)
            {
                tab.Add(dokument.NumerZrodlowy);
            }

            if (ustawienia.DodajNumerFinalnyDoReferencji)
            {
                tab.Add(dokument.NumerKoncowy);
            }

            if (!string.IsNullOrWhiteSpace(ustawienia.StalaReferencja))
            {
                tab.Add(ustawienia.StalaReferencja);
            }

            var atrybutyTab = atrybuty.GetTekst(dokument, ustawienia.AtrybutyDoReferencji);
            if (!string.IsNullOrWhiteSpace(atrybutyTab))
            {
                tab.Add(atrybutyTab);
            }

            return Laczenie.ZlaczStringi(tab, "; ");
        }

        /// <summary>
        /// Same pattern as GetReferencja, but the constant MPK comes first, before the document
        /// numbers and the attribute text.
        /// </summary>
        private static string GetMpk(DokumentSubiektGT dokument, SubiektDoDhl24Ustawienia ustawienia, AtrybutySubiektGtService atrybuty)
        {
            var tab = new List<string>();

            if (!string.IsNullOrWhiteSpace(ustawienia.StalyMpk))
            {
                tab.Add(ustawienia.StalyMpk);
            }

            if (ustawienia.DodajNumerDokumentuDoMpk)
            {
                tab.Add(dokument.NumerPelny);
            }

            if (ustawienia.DodajNumerZrodlowyDoMpk)
            {
                tab.Add(dokument.NumerZrodlowy);
            }

            if (ustawienia.DodajNumerFinalnyDoMpk)
            {
                tab.Add(dokument.NumerKoncowy);
            }

            var atrybutyTab = atrybuty.GetTekst(dokument, ustawienia.AtrybutyDoMpk);
            if (!string.IsNullOrWhiteSpace(atrybutyTab))
            {
                tab.Add(atrybutyTab);
            }

            return Laczenie.ZlaczStringi(tab, "; ");
        }

        /// <summary>
        /// The constant comment comes first. The original-document number (NumerOryginalu) is an
        /// extra option here that the reference and MPK do not have.
        /// </summary>
        private static string GetKomentarz(DokumentSubiektGT dokument, SubiektDoDhl24Ustawienia ustawienia, AtrybutySubiektGtService atrybuty)
        {
            var tab = new List<string>();

            if (!string.IsNullOrWhiteSpace(ustawienia.StalyKomentarz))
            {
                tab.Add(ustawienia.StalyKomentarz);
            }

            if (ustawienia.DodajNumerDokumentuDoKomentarza)
            {
                tab.Add(dokument.NumerPelny);
            }

            if (ustawienia.DodajNumerZrodlowyDoKomentarza)
            {
                tab.Add(dokument.NumerZrodlowy);
            }

            if (ustawienia.DodajNumerKoncowyDoKomentarza)
            {
                tab.Add(dokument.NumerKoncowy);
            }

            if (ustawienia.DodajNumerOryginaluDoKomentarza)
            {
                tab.Add(dokument.NumerOryginalu);
            }

            var atrybutyTab = atrybuty.GetTekst(dokument, ustawienia.AtrybutyDoKomentarza);
            if (!string.IsNullOrWhiteSpace(atrybutyTab))
            {
                tab.Add(atrybutyTab);
            }

            return Laczenie.ZlaczStringi(tab, "; ");
        }

        /// <summary>
        /// Unlike the comment, the constant content text is placed after all document numbers and
        /// before the attribute text. E.g. number "FS 12" with constant "Odziez" yields parts ["FS
        /// 12", "Odziez"].
        /// </summary>
        private static string GetOpisZawartosci(DokumentSubiektGT dokument, SubiektDoDhl24Ustawienia ustawienia, AtrybutySubiektGtService atrybuty)
        {
            var tab = new List<string>();

            if (ustawienia.DodajNumerDokumentuDoOpisuZawartosci)
            {
                tab.Add(dokument.NumerPelny);
            }

            if (ustawienia.DodajNumerZrodlowyDoOpisuZawartosci)
            {
                tab.Add(dokument.NumerZrodlowy);
            }

            if (ustawienia.DodajNumerKoncowyDoOpisuZawartosci)
            {
                tab.Add(dokument.NumerKoncowy);
            }

            if (ustawienia.DodajNumerOryginaluDoOpisuZawartosci)
            {
                tab.Add(dokument.NumerOryginalu);
            }

            if (!string.IsNullOrWhiteSpace(ustawienia.StalyOpisZawartosci))
            {
                tab.Add(ustawienia.StalyOpisZawartosci);
            }

            var atrybutyTab = atrybuty.GetTekst(dokument, ustawienia.AtrybutyDoZawartosci);
            if (!string.IsNullOrWhiteSpace(atrybutyTab))
            {
                tab.Add(atrybutyTab);
            }

            return Laczenie.ZlaczStringi(tab, "; ");
        }

        /// <summary>
        /// Every field except the country code is copied directly from AdresDostawy. The default
        /// code replaces only a null, empty or whitespace address code, and Nazwisko is always set
        /// to an empty string.
        /// </summary>
        private static KontrahentDhl24 GetOdbiorca(DokumentSubiektGT dokument, string domyslnyKodKraju)
        {
            return new KontrahentDhl24()
            {
                Nazwa = dokument.AdresDostawy.Nazwa,
                KodKraju = !string.IsNullOrWhiteSpace(dokument.AdresDostawy.KodKraju) ? dokument.AdresDostawy.KodKraju : domyslnyKodKraju,
                KodPocztowy = dokument.AdresDostawy.KodPocztowy,
                Miasto = dokument.AdresDostawy.Miasto,
                Ulica = dokument.AdresDostawy.Ulica,
                NumerDomu = dokument.AdresDostawy.NumerDomu,
                NumerLokalu = dokument.AdresDostawy.NumerLokalu,
                Nazwisko = string.Empty,
                Email = dokument.AdresDostawy.Email,
                Telefon = dokument.AdresDostawy.Telefon,
            };
        }
    }
}
