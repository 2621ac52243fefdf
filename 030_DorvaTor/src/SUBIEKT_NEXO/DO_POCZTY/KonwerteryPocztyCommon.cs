/*
 * Shared helpers for postal converters. Two GetAdres overloads map either a document's shipping
 * address or a contractor record to an AdresPoczty, sending the cleaned phone to Mobile or Telefon
 * depending on CzyTelefonKomorkowy. CzyUstawiacPunkt decides whether a pickup office is needed.
 * PobierzPlacowkeZDokumentu finds that office from the shipping address or from an integer the
 * settings regex pulls from the remarks, and settings gaps or unreadable ids end in exceptions.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.PLMN;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.View.PRZEWOZNIK.POCZTAPOLSKA;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using HistoriaBaza=DorvaTor.Model.HISTORIA;

namespace DorvaTor.SUBIEKT_NEXO.DO_POCZTY
{
    class KonwerteryPocztyCommon
    {
        public static AdresPoczty GetAdres(DokumentSubiektNexo dokument)
        {
            AdresPoczty adres = new AdresPoczty();
            adres.Email = dokument.AdresDoWysylki.Email;
            adres.Kraj = dokument.AdresDoWysylki.NazwaKraju;
            // Exactly one of Mobile and Telefon is filled; the other keeps the value the new
            // object started with.
            string telefon=StringUtils.OczyscTelefon(dokument.AdresDoWysylki.Telefon);
            if (NumerTelefonu.CzyTelefonKomorkowy(telefon, tablica.Odczytaj()))
            {
                adres.Mobile = telefon;
            }
            else
            {
                adres.Telefon = telefon;
            }
            // These placeholders are overwritten at the end of the method, so the house and flat
            // numbers always come from the shipping address.
            adres.NumerDomu = ".";
            adres.NumerLokalu = string.Empty;
            adres.NIP = string.Empty;
            adres.OsobaKontaktowa = string.Empty;
            adres.Nazwa = dokument.AdresDoWysylki.Nazwa;
            adres.Nazwa2 = string.Empty;
            adres.KodPocztowy = dokument.AdresDoWysylki.KodPocztowy;
            adres.Miejscowosc = dokument.AdresDoWysylki.Miejscowosc;
            adres.Ulica = dokument.AdresDoWysylki.Ulica;
            adres.NumerDomu = dokument.AdresDoWysylki.NumerDomu;
            adres.NumerLokalu = dokument.AdresDoWysylki.NumerLokalu;
            return adres;
        }
        /// <summary>
        /// Same mapping as the document overload, but from the contractor record, with the country
        /// taken from NazwaPanstwa.
        /// </summary>
        internal static AdresPoczty GetAdres(KontrahentSubiektNexo kontrahent)
        {
            AdresPoczty adres = new AdresPoczty();
            adres.Nazwa = kontrahent.Nazwa;
            adres.Nazwa2 = string.Empty;
            adres.Email = kontrahent.Email;
            string telefon = StringUtils.OczyscTelefon(kontrahent.Telefon);
            if (NumerTelefonu.CzyTelefonKomorkowy(telefon, tablica.Odczytaj()))
            {
                adres.Mobile = telefon;
            }
            else
            {
                adres.Telefon = telefon;
            }
            adres.NIP = string.Empty;
            adres.OsobaKontaktowa = string.Empty;
            adres.Kraj = kontrahent.NazwaPanstwa;
            adres.KodPocztowy = kontrahent.KodPocztowy;
            adres.Miejscowosc = kontrahent.Miejscowosc;
            adres.Ulica = kontrahent.Ulica;
            adres.NumerDomu = kontrahent.NumerDomu;
            adres.NumerLokalu = kontrahent.NumerLokalu;
            return adres;
        }

        /// <summary>
        /// Mirrors the courier converter's rule for this settings type: a listed delivery method or
        /// remarks containing the configured text, each only when its flag is on. Null remarks
        /// never match.
        /// </summary>
        internal static bool CzyUstawiacPunkt(DokumentSubiektNexo dokument, WyborPunktuPocztyNexoUstawienia set)
        {
            if (set.UstawPunktOdbioruDlaSposobuDostawy && set.SposobyDostawyZPunktemOdbioru.Contains(dokument.SposobDostawy))
            {
                return true;
            }
            if (set.UstawPunktOdbioruDlaZawartosciUwag && dokument.Uwagi != null && dokument.Uwagi.Contains(set.ZawartoscUwagDoUstawianiaPunktuOdbioru))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Address lookup takes precedence over remarks. Either lookup may return null, and the ?.
        /// passes that on, so callers can receive null. Blank remarks skip the regex path and reach
        /// the generic exception at the end.
        /// </summary>
        internal static PlacowkaPocztowaType PobierzPlacowkeZDokumentu(DokumentSubiektNexo dokument, WyborPunktuPocztyNexoUstawienia set,HistoriaBaza.IPocztaWyszukiwaniePlacowek placowki)
        {
            if (set.PunktOdbioruZAdresuDoWysylki)
            {
                string nazwaOdbiorcy = dokument.AdresDoWysylki.Nazwa;
                string ulica = dokument.AdresDoWysylki.Ulica;
                string kodPocztowy = dokument.AdresDoWysylki.KodPocztowy;

                return new PunktyOdbioruZBazy(placowki)
                    .WybierzPlacowke(nazwaOdbiorcy,
                        kodPocztowy,
                        ulica,
                        dokument.AdresDoWysylki.GetString())?.Placowka;
            }
            else if (set.PunktOdbioruZUwag && string.IsNullOrWhiteSpace(dokument.Uwagi) == false)
            {
                if (string.IsNullOrWhiteSpace(set.PunktOdbioruZUwagRegex) == true)
                {
                    throw new KomunikatZOpisemException("Wyrażenie regularne nie zostało uzupełnione!", new List<string> { "Przejdź do SUBIEKT NEXO -> zębatka -> POCZTA POLSKA -> VALROVIA 24 -> PUNKT ODBIORU", "Wpisz wyrażenie regularne", "Zapisz zmiany" });
                }
                Match match = Regex.Match(dokument.Uwagi, set.PunktOdbioruZUwagRegex);
                if (match.Success == false)
                {
                    throw new KomunikatZOpisemException("W uwagach dokumentu nie znaleziono ID Punktu Odbioru.", 
                        new List<string> { "1. Przejdź do SUBIEKT NEXO -> zębatka -> POCZTA POLSKA -> VALROVIA 24 -> PUNKT ODBIORU", "2. Wpisz wyrażenie regularne", "3. Zapisz zmiany" });
                }
                // Unlike the courier converter, a match that is not an integer, such as 'A12', is
                // reported to the user instead of being ignored.
                int id = 0;
                if (int.TryParse(match.Value, out id) == false)
                    throw new KomunikatZOpisemException(
                        $"Znaleziony identyfikator punktu: '{match.Value}' nie jest liczbą.",
                        new List<string>
                        {
                            "1. Sprawdź w danych dokumentu Subiekta nexo, czy identyfikator punktu odbioru jest prawidłowo ustawiony",
                            "2. Sprawdź czy wprowadzone jest poprawne wyrażenie regularne do odczytania identyfikatora punktu"
                        });

                var punkt = new PunktyOdbioruZBazy(placowki)
                    .WybierzPlacowke(id)?.Placowka;

                return punkt;
            }
            else
            {
                throw new Exception("Brak zdefiniowanego sposobu wyszukiwania placówki odbioru Poczty Polskiej");
            }
            
        }
    }
}
