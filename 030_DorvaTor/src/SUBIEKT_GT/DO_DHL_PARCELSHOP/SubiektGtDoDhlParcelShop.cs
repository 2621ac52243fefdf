/*
 * Turns a Subiekt GT document into a DHL ParcelShop shipment list, with the settings object
 * deciding which document data feeds each field. Konwertuj is the only public entry point. It
 * fills the list field by field and calls one private helper for each derived value. Each helper
 * reads only the document and the settings and returns a value, so their order does not matter.
 * Sender and source data come from the carrier account, while recipient, package, content text,
 * reference, MPK, insurance and ParcelShop number are derived here.
 */
using DorvaTor.Model.PRZEWOZNIK;
using DorvaTor.Model.PRZEWOZNIK.DHL_PARCELSHOP;
using DorvaTor.Model.PRZEWOZNIK.DHL_PARCELSHOP.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_GT;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace DorvaTor.SUBIEKT_GT.DO_DHL_PARCELSHOP
{
    public class SubiektGtDoDhlParcelShop
    {
        public static ListDhlParcelShop Konwertuj(DokumentSubiektGT dokument, SubiektGtDoDhlParcelShopUstawienia ustawienia, KontoDhlParcelShop konto)
        {
            var list = new ListDhlParcelShop();

            list.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.DataImportu, konto);
            list.MetodaEksportu = DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.DhlParcelShop;
            list.Nadawca = konto.Nadawca;
            list.Odbiorca = Getodbiorca(dokument, ustawienia);
            list.Podpaczki = GetPodpaczki(dokument, ustawienia);
            // The pickup date is always the day of conversion, not a date from the document; only
            // the pickup time window comes from the settings.
            list.DataOdbioru = DateTime.Today;
            list.PoczatekZakresuOdbioru = ustawienia.PoczatekZakresuOdbioru;
            list.KoniecZakresuOdbioru = ustawienia.KoniecZakresuOdbioru;
            list.Komentarz = string.Empty;
            list.Zawartosc = GetZawartosc(dokument, ustawienia);
            list.NumerReferencyjny = GetNumerReferencyjny(dokument, ustawienia);
            list.Mpk = GetMpk(dokument, ustawienia);
            list.KwotaUbezpieczenia = GetUbezpieczenie(dokument, ustawienia);
            list.KwotaPobrania = dokument.KwotaPobrania;
            list.NumerParcelShop = GetParcelShop(dokument, ustawienia);
            // The service type is fixed to StaleOdbiory, and Preawizacja is the only service taken
            // from the settings.
            list.RodzajUslugi = RodzajUslugiDhlParcelShop.StaleOdbiory;
            list.Uslugi = new UslugiDhlParcelShop();
            list.Uslugi.Preawizacja = ustawienia.Preawizacja;

            return list;
        }

        /// <summary>
        /// Builds the recipient only from the document's delivery address, with optional cleanup of
        /// the name and a fallback house number.
        /// </summary>
        private static KontrahentDhl24 Getodbiorca(DokumentSubiektGT dokument, SubiektGtDoDhlParcelShopUstawienia ustawienia)
        {
            KontrahentDhl24 odbiorca = new KontrahentDhl24();

            odbiorca.Nazwa = dokument.AdresDostawy.Nazwa;
            if (ustawienia.UsuwajWartoscZNazwy)
            {
                Match match = Regex.Match(odbiorca.Nazwa, ustawienia.WartoscDoUsunieciaZNazwyRegex);
                // Regex.Match returns only the first match. The Length check skips empty matches,
                // such as a pattern like "\d*" matching zero characters, because String.Replace
                // throws on an empty old value. Replace then removes every occurrence of the
                // matched text: with pattern "PS\d+", the name "Sklep ABC PS1234" becomes "Sklep
                // ABC ", keeping the trailing space.
                if (match.Success && match.Length > 0)
                {
                    odbiorca.Nazwa = odbiorca.Nazwa.Replace(match.Value, "");
                }
            }


            // The country code is always PL, whatever the delivery address holds.
            odbiorca.KodKraju = "PL";
            odbiorca.KodPocztowy = dokument.AdresDostawy.KodPocztowy;
            odbiorca.Miasto = dokument.AdresDostawy.Miasto;
            odbiorca.Ulica = dokument.AdresDostawy.Ulica;
            odbiorca.NumerDomu = dokument.AdresDostawy.NumerDomu;
            // A null or empty house number falls back to DomyslnyNumerDomu from the settings.
            if (string.IsNullOrEmpty(odbiorca.NumerDomu))
                odbiorca.NumerDomu = ustawienia.DomyslnyNumerDomu;

            odbiorca.NumerLokalu = dokument.AdresDostawy.NumerLokalu;
            odbiorca.Nazwisko = string.Empty;
            odbiorca.Email = dokument.AdresDostawy.Email;
            odbiorca.Telefon = dokument.AdresDostawy.Telefon;

            return odbiorca;
        }
        /// <summary>
        /// Returns a list with exactly one package entry, with count 1 and marked as standard;
        /// dimensions and type always come from the settings defaults.
        /// </summary>
        private static List<PodpaczkaDhlParcelShop> GetPodpaczki(DokumentSubiektGT dokument, SubiektGtDoDhlParcelShopUstawienia ustawienia)
        {
            List<PodpaczkaDhlParcelShop> podpaczki = new List<PodpaczkaDhlParcelShop>();
            PodpaczkaDhlParcelShop paczka = new PodpaczkaDhlParcelShop();

            // WagaZDokumentu takes precedence over WstawiajWageDomyslna; with neither flag set,
            // Waga keeps the value a new PodpaczkaDhlParcelShop starts with.
            if (ustawienia.WagaZDokumentu)
            {
                paczka.Waga = Zaokraglanie.WGoreDoCalkowitej(dokument.WagaPozycji);
            }
            else if (ustawienia.WstawiajWageDomyslna)
            {
                paczka.Waga = ustawienia.DomyslnaWaga;
            }
            paczka.Dlugosc = ustawienia.DomyslnaDlugosc;
            paczka.Szerokosc = ustawienia.DomyslnaSzerokosc;
            paczka.Wysokosc = ustawienia.DomyslnaWysokosc;
            paczka.Typ = ustawienia.DomyslnyTypPaczki;
            paczka.Liczba = 1;
            paczka.CzyNiestandard = false;

            podpaczki.Add(paczka);

            return podpaczki;
        }
        /// <summary>
        /// Collects the enabled parts in a fixed order (fixed description, full number, source
        /// number, final number, original number) and joins them through Laczenie.ZlaczStringi with
        /// "; " as separator.
        /// </summary>
        private static string GetZawartosc(DokumentSubiektGT dokument, SubiektGtDoDhlParcelShopUstawienia ustawienia)
        {
            List<string> zawartosci = new List<string>();

            // Blank or whitespace-only fixed text is skipped, so it never contributes a part.
            if (!String.IsNullOrWhiteSpace(ustawienia.StalyOpisZawartosci))
            {
                zawartosci.Add(ustawienia.StalyOpisZawartosci);
            }

            if (ustawienia.DodajNumerDokumentuDoOpisuZawartosci)
            {
                zawartosci.Add(dokument.NumerPelny);
            }
            if (ustawienia.DodajNumerZrodlowyDoOpisuZawartosci)
            {
                zawartosci.Add(dokument.NumerZrodlowy);
            }
            if (ustawienia.DodajNumerKoncowyDoOpisuZawartosci)
            {
                zawartosci.Add(dokument.NumerKoncowy);
            }
            if (ustawienia.DodajNumerOryginaluDoOpisuZawartosci)
            {
                zawartosci.Add(dokument.NumerOryginalu);
            }

            return Laczenie.ZlaczStringi(zawartosci, "; ");
        }
        /// <summary>
        /// Follows the same scheme as the content text, but has no fixed text and no original
        /// number; the Finalny flag selects NumerKoncowy.
        /// </summary>
        private static string GetNumerReferencyjny(DokumentSubiektGT dokument, SubiektGtDoDhlParcelShopUstawienia ustawienia)
        {
            List<string> izbateczka = new List<string>();
            if (ustawienia.DodajNumerDokumentuDoReferencji)
            {
                izbateczka.Add(dokument.NumerPelny);
            }
            if (ustawienia.DodajNumerZrodlowyDoReferencji)
            {
                izbateczka.Add(dokument.NumerZrodlowy);
            }
            if (ustawienia.DodajNumerFinalnyDoReferencji)
            {
                izbateczka.Add(dokument.NumerKoncowy);
            }

            return Laczenie.ZlaczStringi(izbateczka, "; ");
        }
        /// <summary>
        /// Follows the reference scheme, with an optional fixed MPK placed first.
        /// </summary>
        private static string GetMpk(DokumentSubiektGT dokument, SubiektGtDoDhlParcelShopUstawienia ustawienia)
        {
            List<string> izbateczka = new List<string>();

            if (!String.IsNullOrWhiteSpace(ustawienia.StalyMpk))
            {
                izbateczka.Add(ustawienia.StalyMpk);
            }
            if (ustawienia.DodajNumerDokumentuDoMpk)
            {
                izbateczka.Add(dokument.NumerPelny);
            }
            if (ustawienia.DodajNumerZrodlowyDoMpk)
            {
                izbateczka.Add(dokument.NumerZrodlowy);
            }
            if (ustawienia.DodajNumerFinalnyDoMpk)
            {
                izbateczka.Add(dokument.NumerKoncowy);
            }

            return Laczenie.ZlaczStringi(izbateczka, "; ");
        }
        /// <summary>
        /// The document value wins over the fixed amount when both flags are set; with neither flag
        /// set, the insurance is 0.
        /// </summary>
        private static decimal GetUbezpieczenie(DokumentSubiektGT dokument, SubiektGtDoDhlParcelShopUstawienia ustawienia)
        {
            if (ustawienia.UbezpieczenieZWartosciDokumentu)
            {
                return dokument.Wartosc;
            }
            else if (ustawienia.StalaKwotaUbezpieczenia)
            {
                return ustawienia.DomyslneUbezpieczenie;
            }
            return 0m;
        }
        /// <summary>
        /// The sources are exclusive alternatives in priority order: recipient name, note, custom
        /// field. Only the first enabled flag is used, and a failed lookup yields an empty string
        /// without trying the next source.
        /// </summary>
        private static string GetParcelShop(DokumentSubiektGT dokument, SubiektGtDoDhlParcelShopUstawienia ustawienia)
        {
            if (ustawienia.NumerParcelShopZNazwyOdbiorcy)
            {
                Match match = Regex.Match(dokument.AdresDostawy.Nazwa, ustawienia.NumerParcelShopZNazwyOdbiorcyRegex);
                // The whole match is returned, not a capture group, so the pattern itself must
                // match only the ParcelShop number.
                if (match.Success)
                    return match.Value;
                return String.Empty;
            }
            else if (ustawienia.NumerParcelShopZUwag)
            {
                // With a blank regex the entire note becomes the number; a regex that does not
                // match falls through to the final empty result.
                if (!String.IsNullOrWhiteSpace(ustawienia.NumerParcelShopZUwagRegex))
                {
                    Match match = Regex.Match(dokument.Uwaga, ustawienia.NumerParcelShopZUwagRegex);
                    if (match.Success)
                        return match.Value;
                }
                else
                {
                    return dokument.Uwaga;
                }
            }
            else if (ustawienia.NumerParcelShopZPolaWlasnego)
            {
                // Takes the first configured field whose document type equals this document's
                // type; with no entry for that type, the number is empty.
                var poleWlasne = ustawienia.PolaWlasneZNumeremParcelShop.FirstOrDefault(x => x.TypDokumentu == dokument.TypDokumentu);
                if (poleWlasne != null)
                {
                    string wartoscPola = dokument.PolaWlasne.PobierzZawartoscPolaPoNazwie(poleWlasne.NazwaKolumny);

                    // The same regex rule as for the note applies, but a failed match returns an
                    // empty string right here.
                    if (!String.IsNullOrWhiteSpace(ustawienia.NumerParcelShopZPolaWlasnegoRegex))
                    {
                        Match match = Regex.Match(wartoscPola, ustawienia.NumerParcelShopZPolaWlasnegoRegex);
                        if (match.Success)
                            return match.Value;
                        return String.Empty;
                    }
                    else
                    {
                        return wartoscPola;
                    }
                }
                return String.Empty;
            }
            return String.Empty;
        }
    }
}
