/*
 * Converts a Subiekt Nexo document into a ListPaczkomat shipment record for InPost via Allegro.
 * Fields shared by all export methods are set first, then a branch picked by the export method
 * adds what that method needs. Konwertuj is the entry point. The other public helpers each produce
 * one value from the settings flags, and within each helper the first enabled flag in a fixed
 * order decides the source. Text values come from a regex over the document remarks, a custom
 * field in PolaWlasne or PolaWlasne2, the recipient name or the account.
 */
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using System.Collections.Generic;
using DorvaTor.Model;
using System;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using System.Text.RegularExpressions;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY;
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.Model.UTILS;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.Model.COMON;
using DorvaTor.View.PRZEWOZNIK.INPOST_SHIPX;
using static DorvaTor.ModelSTD.UTILS.Laczenie;

namespace DorvaTor.SUBIEKT_NEXO.DO_ALLEGRO_INPOST
{
    public class SubiektNexoDoAllegroInPost
    {
        /// <summary>
        /// Returns a new ListPaczkomat on every call. An export method other than the three handled
        /// below gets a record with only the common fields set.
        /// </summary>
        public static ListPaczkomat Konwertuj(DokumentSubiektNexo paczka, KontoPaczkomaty konto, SubiektNexoDoAllegroInPostUstawienia ustawienia, MetodaEksportuEnum metoda)
        {
            var listPaczkomat = new ListPaczkomat();
            listPaczkomat.ZapiszDaneZrodla(paczka.GetDaneZrodla(), paczka.DataImportu, konto);
            listPaczkomat.MetodaEksportu = metoda;
            // A fresh GUID in "N" format (32 hex digits, no hyphens) gives each converted record
            // its own message id, so converting the same document twice yields two different ids.
            listPaczkomat.IdKomunikatu = Guid.NewGuid().ToString("N");
            listPaczkomat.AutoLabels = ustawienia.AutoLabels;
            listPaczkomat.EmailNadawcy = konto.Email;
            // Precondition: AdresDoWysylki must not be null, since email and phone are read from
            // it directly here.
            listPaczkomat.EmailOdbiorcy = paczka.AdresDoWysylki.Email;
            listPaczkomat.NumerTelefonuOdbiorcy = paczka.AdresDoWysylki.Telefon;
            listPaczkomat.IdUzytkownikaAllegro = GetIdUzytkownika(paczka, ustawienia, konto.IdUzytkownikaAllegro);
            listPaczkomat.IdPlatnosciAllegro = GetKartaPlatnosci(paczka, ustawienia);
            listPaczkomat.NumerZewnetrzny = GetNumerZewnetrzny(paczka, ustawienia);
            listPaczkomat.PlacowkaOdbioru = string.Empty;
            // Locker delivery sends to a locker symbol rather than a street address, so no
            // Odbiorca is built in this branch.
            if (metoda == MetodaEksportuEnum.InPostAllegroPaczkomaty)
            {
                listPaczkomat.Paczkomat = GetSymbolPaczkomatu(paczka, ustawienia);
                listPaczkomat.AdresPaczkomatu = GetAdresPaczkomatu(paczka, ustawienia);
                listPaczkomat.PaczkomatAlternatywny = string.Empty;
                // The sender locker is filled only when the account posts parcels at a locker;
                // otherwise it stays empty and NadanieWPaczkomacie carries false.
                listPaczkomat.PaczkomatNadawcy = konto.NadanieWPaczkomacie ? konto.Paczkomat : string.Empty;
                listPaczkomat.NadanieWPaczkomacie = konto.NadanieWPaczkomacie;
                // Separate sender data is passed only when the account is set to use another
                // sender; null leaves the sender unset.
                listPaczkomat.Nadawca = konto.InnyNadawca ? konto.DaneNadawcy : null;
                listPaczkomat.TypPaczki = GetTypPaczki(ustawienia);
                listPaczkomat.KodNadania = string.Empty;
                listPaczkomat.KwotaPobrania = paczka.KwotaPobrania;
                // The document's gross value after discount takes precedence over the configured
                // default amount. With neither flag set, KwotaUbezpieczenia is not assigned here.
                if (ustawienia.PaczkomatyUbezpieczenieZWartosci)
                {
                    listPaczkomat.KwotaUbezpieczenia = paczka.WartoscBruttoPoRabacie;
                }
                else if (ustawienia.PaczkomatyWstawiajDomyslneUbezpieczenie)
                {
                    listPaczkomat.KwotaUbezpieczenia = ustawienia.PaczkomatyDomyslneUbezpieczenie;
                }
            }
            else if (metoda == MetodaEksportuEnum.InPostAllegro)
            {
                // Courier delivery builds the recipient from the shipping address with
                // empty-string fallbacks. The whole name goes into NazwaFirmy, while first name,
                // last name and region are always empty.
                listPaczkomat.Odbiorca = new OdbiorcaPaczkomat
                {
                    NazwaFirmy = paczka.AdresDoWysylki?.Nazwa ?? string.Empty,
                    Nazwisko = string.Empty,
                    Imie = string.Empty,
                    Wojewodztwo = string.Empty,
                    Miejscowosc = paczka.AdresDoWysylki?.Miejscowosc ?? string.Empty,
                    KodPocztowy = paczka.AdresDoWysylki?.KodPocztowy ?? string.Empty,
                    Ulica = paczka.AdresDoWysylki?.Ulica ?? string.Empty,
                    NumerDomu = paczka.AdresDoWysylki?.NumerDomu ?? string.Empty,
                    NumerLokalu = paczka.AdresDoWysylki?.NumerLokalu ?? string.Empty,
                    Email = paczka.AdresDoWysylki?.Email ?? string.Empty,
                    Telefon = paczka.AdresDoWysylki?.Telefon ?? string.Empty
                };
                // Unlike the locker and mini-parcel branches, this method sets no insurance
                // amount.
                listPaczkomat.KwotaPobrania = paczka.KwotaPobrania;
            }
            else if (metoda == MetodaEksportuEnum.InPostAllegroMiniPaczka)
            {
                // Mini-parcel builds the same recipient as the courier branch and also applies its
                // own MiniPaczka insurance flags.
                listPaczkomat.Odbiorca = new OdbiorcaPaczkomat
                {
                    NazwaFirmy = paczka.AdresDoWysylki?.Nazwa ?? string.Empty,
                    Nazwisko = string.Empty,
                    Imie = string.Empty,
                    Wojewodztwo = string.Empty,
                    Miejscowosc = paczka.AdresDoWysylki?.Miejscowosc ?? string.Empty,
                    KodPocztowy = paczka.AdresDoWysylki?.KodPocztowy ?? string.Empty,
                    Ulica = paczka.AdresDoWysylki?.Ulica ?? string.Empty,
                    NumerDomu = paczka.AdresDoWysylki?.NumerDomu ?? string.Empty,
                    NumerLokalu = paczka.AdresDoWysylki?.NumerLokalu ?? string.Empty,
                    Email = paczka.AdresDoWysylki?.Email ?? string.Empty,
                    Telefon = paczka.AdresDoWysylki?.Telefon ?? string.Empty
                };
                listPaczkomat.KwotaPobrania = paczka.KwotaPobrania;
                if (ustawienia.MiniPaczkaUbezpieczenieZWartosci)
                {
                    listPaczkomat.KwotaUbezpieczenia = paczka.WartoscBruttoPoRabacie;
                }
                else if (ustawienia.MiniPaczkaWstawiajDomyslneUbezpieczenie)
                {
                    listPaczkomat.KwotaUbezpieczenia = ustawienia.MiniPaczkaDomyslneUbezpieczenie;
                }
            }
            return listPaczkomat;
        }
        /// <summary>
        /// The default-type flag is checked first, so it overrides operator entry. Operator entry
        /// also needs the AdminPrefs feature switch; if that is off, the configured TypPaczki is
        /// returned as the fallback.
        /// </summary>
        public static TypPaczkiPaczkomat GetTypPaczki(SubiektNexoDoAllegroInPostUstawienia ustawienia)
        {
            if (ustawienia.WstawiajDomyslnyTypPaczkiPaczkomat)
            {
                return ustawienia.TypPaczki;
            }
            else if (ustawienia.TypPaczkiPaczkomatWpisywanyPrzezOperatora
                && AdminPrefs.Instance.FunkcjeWWersjach.SubiektNexoWpisywanieGabarytuPaczkomatuPrzezOperatora)
            {
                // Asks the operator to pick a size, which happens once for each document passed
                // through Konwertuj.
                return WyborGabarytuPaczkomatuFactory.Get().Wybierz();
            }
            return ustawienia.TypPaczki;
        }
        /// <summary>
        /// Builds an address only when the locker symbol is taken from the recipient name, and it
        /// uses the name unstripped. For example, name "KRA01M", postcode "30-001" and town
        /// "Krakow" give "KRA01M, 30-001 Krakow, " followed by the street text from
        /// StringUtils.GetUlicaZNumerem. Otherwise it returns empty.
        /// </summary>
        public static string GetAdresPaczkomatu(DokumentSubiektNexo dokument, SubiektNexoDoAllegroInPostUstawienia ustawienia)
        {
            if (ustawienia.SymbolPaczkomatuZNazwy)
            {
                var adres = dokument.AdresDoWysylki;
                return $"{adres.Nazwa}, {adres.KodPocztowy} {adres.Miejscowosc}, {StringUtils.GetUlicaZNumerem(adres.Ulica, adres.NumerDomu, adres.NumerLokalu)}";
            }
            return string.Empty;
        }
        /// <summary>
        /// Sources are tried in a fixed order: remarks regex, recipient name, first custom field,
        /// second custom field. The first enabled flag decides, and with none set the symbol is
        /// empty.
        /// </summary>
        public static string GetSymbolPaczkomatu(DokumentSubiektNexo paczka, SubiektNexoDoAllegroInPostUstawienia ustawienia)
        {
            if (ustawienia.SymbolPaczkomatuZOpisu)
            {
                // Only the first match is used, as its whole matched text rather than a capture
                // group; no match gives an empty symbol.
                var m = Regex.Match(paczka.Uwagi, ustawienia.SymbolPaczkomatuZOpisuRegex);
                if (m.Success)
                {
                    return m.Value;
                }
                return string.Empty;
            }
            else if (ustawienia.SymbolPaczkomatuZNazwy)
            {
                var nazwa = paczka.AdresDoWysylki.Nazwa;
                // Every occurrence of the configured text is removed from the name. For example,
                // "Paczkomat KRA01M" with "Paczkomat " to remove gives "KRA01M". A null name
                // yields an empty string.
                return (string.IsNullOrEmpty(ustawienia.SymbolPaczkomatuZNazwyDoUsuniecia)
                           ? nazwa
                           : nazwa?.Replace(ustawienia.SymbolPaczkomatuZNazwyDoUsuniecia, "")) ?? string.Empty;
            }
            else if (ustawienia.SymbolPaczkomatuZPolaWlasnego)
            {
                return paczka.PolaWlasne.GetWartosc(ustawienia.PolaWlasneDoSymboluPaczkomatu, paczka.Symbol);
            }
            else if (ustawienia.SymbolPaczkomatuZPolaWlasnego2)
            {
                return paczka.PolaWlasne2.GetWartosc(ustawienia.SymbolPaczkomatuZPolaWlasnego2Pola, paczka.Symbol);
            }
            return string.Empty;
        }
        /// <summary>
        /// Follows the same order as the locker symbol but without the name source: remarks regex,
        /// then first custom field, then second, else empty.
        /// </summary>
        public static string GetKartaPlatnosci(DokumentSubiektNexo paczka, SubiektNexoDoAllegroInPostUstawienia ustawienia)
        {
            if (ustawienia.NumerKartyPlatnosciZOpisu)
            {
                // The whole first match in the remarks becomes the card value; no match gives an
                // empty string.
                var m = Regex.Match(paczka.Uwagi, ustawienia.NumerKartyPlatnosciZOpisuRegex);
                if (m.Success)
                {
                    return m.Value;
                }
                return string.Empty;
            }
            else if (ustawienia.NumerKartyPlatnosciZPolaWlasnego)
            {
                return paczka.PolaWlasne.GetWartosc(ustawienia.PolaWlasneDoNumerKartyPlatnosci, paczka.Symbol);
            }
            else if (ustawienia.NumerKartyPlatnosciZPolaWlasnego2)
            {
                return paczka.PolaWlasne2.GetWartosc(ustawienia.NumerKartyPlatnosciZPolaWlasnego2Pola, paczka.Symbol);
            }
            return string.Empty;
        }
        /// <summary>
        /// The account's id is checked first, so it overrides the remarks regex and the custom
        /// fields. With no flag set the result is empty even if the account has an id.
        /// </summary>
        public static string GetIdUzytkownika(DokumentSubiektNexo paczka, SubiektNexoDoAllegroInPostUstawienia ustawienia, string idUzytkownikaZKonta)
        {
            if (ustawienia.IdUzytkownikaZUstawienKonta)
            {
                return idUzytkownikaZKonta;
            }
            else if (ustawienia.IdUzytkownikaZOpisu)
            {
                var m = Regex.Match(paczka.Uwagi, ustawienia.IdUzytkownikaZOpisuRegex);
                if (m.Success)
                {
                    return m.Value;
                }
                return string.Empty;
            }
            else if (ustawienia.IdUzytkownikaZPolaWlasnego)
            {
                return paczka.PolaWlasne.GetWartosc(ustawienia.PolaWlasneDoIdUzytkownika, paczka.Symbol);
            }
            else if (ustawienia.IdUzytkownikaZPolaWlasnego2)
            {
                return paczka.PolaWlasne2.GetWartosc(ustawienia.IdUzytkownikaZPolaWlasnego2Pola, paczka.Symbol);
            }
            return string.Empty;
        }
        /// <summary>
        /// Joins the full internal number and the source document's external number with "; " in
        /// that fixed order, each only if its flag is set. For example, both flags on give
        /// "internal; external", and one flag on gives just that number.
        /// </summary>
        public static string GetNumerZewnetrzny(DokumentSubiektNexo dokument, SubiektNexoDoAllegroInPostUstawienia ust)
        {
            var lista = new List<string>();
            if (ust.DodajNumerDoNrZewn)
            {
                lista.Add(dokument.NumerWewnetrznyPelny);
            }
            if (ust.DodajNumerOryginaluDoNrZewn)
            {
                lista.Add(dokument.NumerZewnetrzny);
            }
            return DorvaTor.ModelSTD.UTILS.Laczenie.ZlaczStringi(lista, "; ");
        }
    }
}
