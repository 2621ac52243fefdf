/*
 * Builds one Valrovia courier parcel from one Sello package record. Text fields come from the
 * description service, weight and money amounts come from their own services, and the format is
 * either fixed in the settings or picked from a weight range. The sending point is resolved only
 * when the settings ask for it, and so is the pickup point. Both lookups use the injected post
 * office search, which is the only state the converter holds between calls.
 */
namespace DorvaTor.SELLO.DO_POCZTY
{
    using DorvaTor.Model.HISTORIA;
    using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
    using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
    using DorvaTor.SELLO.DO_LISTU_COMMON;
    using DorvaTor.SELLO.MODEL;
    using System;

    public class SelloDoValroviaKurier2021Konwerter
    {
        private readonly IPocztaWyszukiwaniePlacowek _placowki;

        public SelloDoValroviaKurier2021Konwerter(IPocztaWyszukiwaniePlacowek placowki)
        {
            _placowki = placowki ?? throw new ArgumentNullException(nameof(placowki));
        }

        /// <summary>
        /// Konwertuje rekord Sello na przesyłkę Valrovia Kurier
        /// </summary>
        public Valrovia2021KurierType Konwertuj(RekordPaczkiSello dokument, SelloDoValroviaKurier2021Ustawienia set, KontoPocztyPolskiej konto)
        {
            var paczka = new Valrovia2021KurierType();
            paczka.adres = KonwerteryPocztyCommon.GetAdres(dokument);
            // A new GUID is made on every call, so converting the same record twice gives two
            // different identifiers.
            paczka.guid = Guid.NewGuid().ToString();

            paczka.UzupelnijNaPodstawieUstawien(set.Wspolne);

            paczka.opis = OpisSelloService.Get(set.Opis, dokument);
            paczka.zawartosc.Ustaw(OpisSelloService.Get(set.Zawartosc, dokument));
            paczka.NumerPrzesylkiKlienta = OpisSelloService.Get(set.NumerReferencyjny, dokument);

            decimal masaPaczkiKg = WagaSelloService.Get(set.Waga, dokument, 1);
            // Kilograms become grams, and the int cast truncates, so 1.2345 kg gives 1234 g.
            paczka.Masa = (int)(masaPaczkiKg * 1000);

            paczka.Format = GetFormat(set, masaPaczkiKg);

            paczka.Ubezpieczenie.kwota = UbezpieczenieSelloService.Get(set.Ubezpieczenie, dokument);
            paczka.Ubezpieczenie.rodzaj = RodzajUbezpieczeniaType.STANDARD;

            // The value is stored in grosze and truncated: 12.349 becomes 1234.
            paczka.Wartosc = (int)(UbezpieczenieSelloService.Get(set.Wartosc, dokument) * 100);
            paczka.Pobranie = GetPobranie(dokument, set, konto);

            if (set.CzyNadanieWPunkcie)
            {
                // An empty or non-numeric identifier fails TryParse. Zero and negative numbers are
                // also rejected, so the exception comes before any lookup.
                if (!int.TryParse(set.IdPunktuNadania, out int idPunktuNadania) || idPunktuNadania <= 0)
                {
                    throw new Exception("W ustawieniach przetwarzania nie ustawiono identyfikatora punktu nadania");
                }

                var wyszukiwarkaPunktu = new WyszukiwaniePunktuNadania(_placowki);
                paczka.PunktNadania = wyszukiwarkaPunktu.Wyszukaj(idPunktuNadania);
            }

            if (set.SzukajPunktuOdbioru)
            {
                // sprawdzenie punktu odbioru
                var placowkaOdbioru = KonwerteryPocztyCommon.SprawdzWybierzPlacowkeZPaczki(dokument, _placowki);
                // A null result means no post office was found, and the parcel is returned without
                // a pickup point instead of failing.
                if (placowkaOdbioru != null)
                {
                    paczka.PunktOdbioru = new PunktOdbioruType(placowkaOdbioru.Placowka);
                }
            }

            return paczka;
        }

        /// <summary>
        /// The weight-range table is used only when CzyFormatZZakresuWag is set; otherwise the
        /// fixed format from the settings is returned unchanged.
        /// </summary>
        private FormatValrovia2021Type GetFormat(SelloDoValroviaKurier2021Ustawienia set, decimal masaKg)
        {
            if (set.CzyFormatZZakresuWag)
            {
                return new GabarytValroviaZWagi(set.FormatZZakresuWag)
                    .Wyznacz(masaKg);
            }
            else
            {
                return set.Format;
            }
        }

        private PobranieType GetPobranie(RekordPaczkiSello dokument, SelloDoValroviaKurier2021Ustawienia set, KontoPocztyPolskiej konto)
        {
            var pobranie = new PobranieType();
            // The COD amount is converted to grosze by truncation, so 99.999 becomes 9999.
            pobranie.kwotaPobrania = (int)(dokument.KwotaPobrania * 100);
            // An account number in the settings wins unless it is blank or whitespace. Only then
            // is the account's number read.
            pobranie.nrb = !string.IsNullOrWhiteSpace(set.NumerKonta) ? set.NumerKonta : konto.NumerRachunkuBankowego;
            pobranie.tytulem = OpisSelloService.Get(set.TytulPobrania, dokument);
            pobranie.sposobPobrania = SposobPobraniaType.RACHUNEK_BANKOWY;

            return pobranie;
        }
    }
}
