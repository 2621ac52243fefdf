/*
 * Converts a Subiekt nexo document into a Valrovia 2021 courier shipment. Common settings go in
 * first. Description, contents, reference, mass, format, insurance, value and cash on delivery
 * then come from the nexo helper services. The drop-off point is optional, and a chosen pickup
 * point can also replace the recipient address. The Postal account only supplies the bank account
 * when the settings give none.
 */
using System;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;

namespace DorvaTor.SUBIEKT_NEXO.DO_POCZTY
{
    public static class DokumentSnDoValroviaKurier2021
    {
        internal static Valrovia2021KurierType Go(DokumentSubiektNexo dokument, DokumentSnDoValroviaKurier2021Ustawienia ustawienia, IPocztaWyszukiwaniePlacowek placowki, KontoPocztyPolskiej konto)
        {
            var przesylka = new Valrovia2021KurierType();
            przesylka.adres = KonwerteryPocztyCommon.GetAdres(dokument);
            // A fresh GUID is made on each call, so converting the same document twice gives two
            // different shipment identifiers.
            przesylka.guid = Guid.NewGuid().ToString();

            przesylka.UzupelnijNaPodstawieUstawien(ustawienia.Wspolne);
            przesylka.opis = OpisNexoService.Get(dokument, ustawienia.Opis);
            przesylka.zawartosc.Ustaw(OpisNexoService.Get(dokument, ustawienia.Zawartosc));
            przesylka.NumerPrzesylkiKlienta = OpisNexoService.Get(dokument, ustawienia.NumerReferencyjny);
            // The weight is multiplied by 1000 and truncated, so 2.5 becomes 2500.
            przesylka.Masa = (Int32)(WagaNexoService.Get(dokument, ustawienia.Waga) * 1000);
            przesylka.Format = ustawienia.Format;
            przesylka.Ubezpieczenie.kwota = UbezpieczenieNexoService.Get(dokument, ustawienia.Ubezpieczenie);
            przesylka.Ubezpieczenie.rodzaj = RodzajUbezpieczeniaType.STANDARD;
            // The value uses the same helper as the insurance amount but is multiplied by 100 and
            // truncated, so 99.999 becomes 9999.
            przesylka.Wartosc = (Int32)(UbezpieczenieNexoService.Get(dokument, ustawienia.Wartosc) * 100);
            przesylka.Pobranie = GetPobranie(dokument, ustawienia, konto);

            if (ustawienia.CzyNadanieWPunkcie)
            {
                // A drop-off point is required when posting at a point, so an identifier of zero
                // or below stops the conversion with an exception.
                if (ustawienia.IdPunktuNadania <= 0)
                    throw new Exception("W ustawieniach przetwarzania nie ustawiono identyfikatora punktu nadania");

                var wyszukiwaniePlacowki = new WyszukiwaniePunktuNadania(placowki);
                przesylka.PunktNadania = wyszukiwaniePlacowki.Wyszukaj(ustawienia.IdPunktuNadania);
            }

            if (KonwerteryPocztyCommon.CzyUstawiacPunkt(dokument, ustawienia.PunktOdbioru))
            {
                var placowka = KonwerteryPocztyCommon.PobierzPlacowkeZDokumentu(dokument, ustawienia.PunktOdbioru, placowki);
                przesylka.PunktOdbioru = new PunktOdbioruType(placowka);
                // The address first set from the document is replaced here by the address of the
                // document's main contractor. This happens only when a pickup point is set and
                // this flag is on.
                if (ustawienia.PunktOdbioru.AdresOdbiorcyZAdresuGlownegoKontrahenta)
                {
                    var kontrahent = SUBIEKT_NEXO.MODEL.WyborAdresu.GlownyKontrahenta(dokument);
                    przesylka.adres = KonwerteryPocztyCommon.GetAdres(kontrahent);
                }
            }

            return przesylka;
        }

        /// <summary>
        /// A cash-on-delivery block is always built and assigned, even when the document amount is
        /// zero. The amount is multiplied by 100 and truncated, and collection is always to a bank
        /// account.
        /// </summary>
        private static PobranieType GetPobranie(DokumentSubiektNexo dokument, DokumentSnDoValroviaKurier2021Ustawienia ustawienia, KontoPocztyPolskiej konto)
        {
            PobranieType pobranie = new PobranieType();
            pobranie.kwotaPobrania = (Int32)(dokument.KwotaPobrania* 100);
            // A blank or whitespace account number in the settings falls back to the account
            // number from the Postal account.
            pobranie.nrb = !String.IsNullOrWhiteSpace(ustawienia.NumerKonta) ? ustawienia.NumerKonta : konto.NumerRachunkuBankowego;
            pobranie.tytulem = OpisNexoService.Get(dokument, ustawienia.TytulPobrania);
            pobranie.sposobPobrania = SposobPobraniaType.RACHUNEK_BANKOWY;
            return pobranie;
        }
    }
}
