/*
 * Converts one Subiekt Nexo document into a DHL ParcelShop shipment, using the conversion settings
 * and the sender account. Konwertuj is the only public entry point. It fills each shipment field
 * in turn, mostly through private helpers that read just the document and the settings and share
 * no state. Several helpers gather optional text parts into a list and join them with "; ". The
 * others take the first source enabled in a fixed order of precedence, and the ParcelShop lookup
 * throws when an enabled regex option has no pattern.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using DorvaTor.Model.PRZEWOZNIK.DHL_PARCELSHOP;
using DorvaTor.Model.PRZEWOZNIK.DHL_PARCELSHOP.ENUMS;
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.SUBIEKT_NEXO.DO_DHL_PARCELSHOP
{
    public class SubiektNexoDoDhlParcelShop
    {
        /// <summary>
        /// Builds a new shipment on every call. The pickup date is today at conversion time, while
        /// the pickup window comes from settings. The service type is always StaleOdbiory, and the
        /// only service copied from settings is Preawizacja.
        /// </summary>
        public static ListDhlParcelShop Konwertuj(DokumentSubiektNexo dokument,
            SubiektNexoDoDhlParcelShopUstawienia ustawienia, KontoDhlParcelShop konto)
        {          
            var przesylka = new ListDhlParcelShop();
            przesylka.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.DataImportu, konto);
            przesylka.MetodaEksportu = MetodaEksportuEnum.DhlParcelShop;
            przesylka.Nadawca = konto.Nadawca;
            przesylka.Odbiorca = Getodbiorca(dokument, ustawienia);
            przesylka.Podpaczki = GetPodpaczki(dokument, ustawienia);
            przesylka.DataOdbioru = DateTime.Today;
            przesylka.PoczatekZakresuOdbioru = ustawienia.PoczatekZakresuOdbioru;
            przesylka.KoniecZakresuOdbioru = ustawienia.KoniecZakresuOdbioru;
            przesylka.Komentarz = string.Empty;
            przesylka.Zawartosc = GetZawartosc(dokument, ustawienia);
            przesylka.NumerReferencyjny = GetNumerReferencyjny(dokument, ustawienia);
            przesylka.Mpk = GetMpk(dokument, ustawienia);
            przesylka.KwotaUbezpieczenia = GetUbezpieczenie(dokument, ustawienia);
            // Cash on delivery is copied straight from the document with no settings switch,
            // unlike the insurance amount.
            przesylka.KwotaPobrania = dokument.KwotaPobrania;
            przesylka.NumerParcelShop = GetParcelShop(dokument, ustawienia);

            //podstawowe ustawienia domeślne
            przesylka.RodzajUslugi = RodzajUslugiDhlParcelShop.StaleOdbiory;
            przesylka.Uslugi = new UslugiDhlParcelShop();
            przesylka.Uslugi.Preawizacja = ustawienia.Preawizacja;

            return przesylka;
        }

        /// <summary>
        /// The recipient country is always "PL" and the surname is always empty; every other field
        /// comes from the document's shipping address.
        /// </summary>
        private static KontrahentDhl24 Getodbiorca(DokumentSubiektNexo dokument, SubiektNexoDoDhlParcelShopUstawienia ustawienia)
        {
            var odbiorca = new KontrahentDhl24();
            odbiorca.Nazwa = dokument.AdresDoWysylki.Nazwa;

            if (ustawienia.UsuwajWartoscZNazwy)
            {
                // Regex.Match finds only the first match, but Replace then removes every
                // occurrence of that matched text. For example, "Jan Kowalski [PS1]" with the
                // pattern \[.*?\] becomes "Jan Kowalski " and keeps the trailing space.
                var match = Regex.Match(odbiorca.Nazwa, ustawienia.WartoscDoUsunieciaZNazwyRegex);
                // The length check skips zero-length matches, because string.Replace throws
                // ArgumentException when the text to remove is empty.
                if (match.Success && match.Length > 0)
                {
                    odbiorca.Nazwa = odbiorca.Nazwa.Replace(match.Value, "");
                }
            }

            odbiorca.KodKraju = "PL";
            odbiorca.KodPocztowy = dokument.AdresDoWysylki.KodPocztowy;
            odbiorca.Miasto = dokument.AdresDoWysylki.Miejscowosc;
            odbiorca.Ulica = dokument.AdresDoWysylki.Ulica;
            odbiorca.NumerDomu = dokument.AdresDoWysylki.NumerDomu;
            // The default is used only for a null or empty number, so a number made only of
            // whitespace is kept as it is.
            if (string.IsNullOrEmpty(odbiorca.NumerDomu)) //DHL bezwzględnie wymaga podania numeru domu
            {
                odbiorca.NumerDomu = ustawienia.DomyslnyNumerDomu;
            }
            odbiorca.NumerLokalu = dokument.AdresDoWysylki.NumerLokalu;
            odbiorca.Nazwisko = string.Empty;
            odbiorca.Email = dokument.AdresDoWysylki.Email;
            odbiorca.Telefon = dokument.AdresDoWysylki.Telefon;
            return odbiorca;
        }
        
        /// <summary>
        /// Always returns a list with exactly one parcel of count 1. Its dimensions and type come
        /// only from the settings defaults.
        /// </summary>
        private static List<PodpaczkaDhlParcelShop> GetPodpaczki(DokumentSubiektNexo dokument,
            SubiektNexoDoDhlParcelShopUstawienia ustawienia)
        {
            var podpaczki = new List<PodpaczkaDhlParcelShop>();
            var podpaczka = new PodpaczkaDhlParcelShop();
            // The document weight wins over the default weight. If neither flag is set, Waga keeps
            // whatever value the new PodpaczkaDhlParcelShop starts with.
            if (ustawienia.WagaZDokumentu)
            {
                // The document's total mass goes through Zaokraglanie.WGoreDoCalkowitej before it
                // is used as the weight.
                podpaczka.Waga = Zaokraglanie.WGoreDoCalkowitej(dokument.MasaCalkowita);
            }
            else if (ustawienia.WstawiajWageDomyslna)
            {
                podpaczka.Waga = ustawienia.DomyslnaWaga;
            }
            podpaczka.Dlugosc = ustawienia.DomyslnaDlugosc;
            podpaczka.Szerokosc = ustawienia.DomyslnaSzerokosc;
            podpaczka.Wysokosc = ustawienia.DomyslnaWysokosc;
            podpaczka.Typ = ustawienia.DomyslnyTypPaczki;
            podpaczka.Liczba = 1;
            podpaczka.CzyNiestandard = false;
            podpaczki.Add(podpaczka);
            return podpaczki;
        }

        /// <summary>
        /// The parts go in this order: fixed text, internal document number, then external number.
        /// The fixed text is skipped when blank, but the document numbers are added even when
        /// empty. For example, "Odzież", "FS 12/A" and "ZAM-7" are passed to Laczenie.ZlaczStringi
        /// with "; " as the separator.
        /// </summary>
        private static string GetZawartosc(DokumentSubiektNexo dokument, SubiektNexoDoDhlParcelShopUstawienia ustawienia)
        {
            var zawartosc = new List<string>();

            if (!String.IsNullOrWhiteSpace(ustawienia.StalyOpisZawartosci))
            {
                zawartosc.Add(ustawienia.StalyOpisZawartosci);
            }
            if (ustawienia.DodajNumerDokumentuDoOpisuZawartosci)
            {
                zawartosc.Add(dokument.NumerWewnetrznyPelny);
            }
            if (ustawienia.DodajNumerOryginaluDoOpisuZawartosci)
            {
                zawartosc.Add(dokument.NumerZewnetrzny);
            }
            return Laczenie.ZlaczStringi(zawartosc, "; ");
        }
        /// <summary>
        /// Builds the reference from the internal and external document numbers in the same way,
        /// with no fixed part.
        /// </summary>
        private static string GetNumerReferencyjny(DokumentSubiektNexo dokument, SubiektNexoDoDhlParcelShopUstawienia ustawienia)
        {
            var numer = new List<string>();
            if (ustawienia.DodajNumerDokumentuDoReferencji)
            {
                numer.Add(dokument.NumerWewnetrznyPelny);
            }
            if (ustawienia.DodajNumerOryginaluDoReferencji)
            {
                numer.Add(dokument.NumerZewnetrzny);
            }
            return Laczenie.ZlaczStringi(numer, "; ");
        }
        /// <summary>
        /// Builds the cost-centre text the same way as the contents: a fixed value if not blank,
        /// then the internal number, then the external number.
        /// </summary>
        private static string GetMpk(DokumentSubiektNexo dokument, SubiektNexoDoDhlParcelShopUstawienia ustawienia)
        {
            var mpk = new List<string>();

            if (!string.IsNullOrWhiteSpace(ustawienia.StalyMpk))
            {
                mpk.Add(ustawienia.StalyMpk);
            }

            if (ustawienia.DodajNumerDokumentuDoMpk)
            {
                mpk.Add(dokument.NumerWewnetrznyPelny);
            }

            if (ustawienia.DodajNumerOryginaluDoMpk)
            {
                mpk.Add(dokument.NumerZewnetrzny);
            }

            return Laczenie.ZlaczStringi(mpk, "; ");
        }
        /// <summary>
        /// Taking the amount from the document has priority over the fixed amount. When neither
        /// option is set, the insurance amount is zero.
        /// </summary>
        private static decimal GetUbezpieczenie(DokumentSubiektNexo dokument, SubiektNexoDoDhlParcelShopUstawienia ustawienia)
        {
            if (ustawienia.UbezpieczenieZWartosciDokumentu)
            {
                return dokument.KwotaDoZaplaty;
            }
            if (ustawienia.StalaKwotaUbezpieczenia)
            {
                return ustawienia.DomyslneUbezpieczenie;
            }
            return decimal.Zero;
        }


        /// <summary>
        /// Sources are checked in this order: recipient name, document notes, custom field, second
        /// custom field set. The first one enabled decides the result, even when it yields an empty
        /// string, and later sources are not tried.
        /// </summary>
        private static string GetParcelShop(DokumentSubiektNexo dokument, SubiektNexoDoDhlParcelShopUstawienia ustawienia)
        {
            if (ustawienia.NumerParcelShopZNazwyOdbiorcy)
            {
                if (string.IsNullOrWhiteSpace(ustawienia.NumerParcelShopZNazwyOdbiorcyRegex))
                {
                    throw new Exception("Brak wyrażenia regularnego do odczytania numeru punktu Parcel Shop z nazwy odbiorcy");
                }
                // The whole match value is returned, not a capture group. The name is not
                // null-guarded here, unlike the notes below.
                var match = Regex.Match(dokument.AdresDoWysylki.Nazwa, ustawienia.NumerParcelShopZNazwyOdbiorcyRegex);
                if (match.Success)
                {
                    return match.Value;
                }
                return string.Empty;
            }
            if (ustawienia.NumerParcelShopZUwag)
            {
                if (string.IsNullOrWhiteSpace(ustawienia.NumerParcelShopZUwagRegex))
                {
                    throw new Exception("Brak w ustawieniach wyrażenia regularnego do pobrania numeru punktu Parcel Shop z uwag dokumentu");
                }
                // Null notes become an empty string so that Regex.Match does not throw. For
                // example, the pattern PL\d+ on the notes "punkt PL12345" returns "PL12345".
                var match = Regex.Match(dokument.Uwagi ?? string.Empty, ustawienia.NumerParcelShopZUwagRegex);
                if (match.Success)
                {
                    return match.Value;
                }

                return string.Empty;
            }

            if (ustawienia.NumerParcelShopZPolaWlasnego)
            {
                // The lookup takes both the configured field name and the document symbol.
                return dokument.PolaWlasne.GetWartosc(ustawienia.NumerParcelShopZPolaWlasnegoPola, dokument.Symbol);
            }
            if (ustawienia.NumerParcelShopZPolaWlasnego2)
            {
                return dokument.PolaWlasne2.GetWartosc(ustawienia.NumerParcelShopZPolaWlasnego2Pola, dokument.Symbol);
            }
            return string.Empty;
        }
    }
}
