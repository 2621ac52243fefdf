/*
 * Converts one Allegro REST transaction into a Polish Post business-parcel shipment. The address
 * comes from KonwerteryPocztyCommon. Size, weight, insurance, cash on delivery and description are
 * added as the settings direct. If the buyer chose a pickup point, it is resolved through the
 * post-office lookup; a point that cannot be resolved throws InvalidOperationException instead of
 * returning a partial shipment.
 */
using DorvaTor.Model.ALLEGRO.DO_LISTU.COMMON;
using DorvaTor.Model.ALLEGRO.MODEL;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using System;
using System.Collections.Generic;

namespace DorvaTor.Model.ALLEGRO.DO_LISTU.POCZTY
{
    public class AllegroDoBiznesowa
    {
        public static PrzesylkaType Konwertuj(RekordTransakcjiAllegroRest transakcja, AllegroDoBiznesowaUstawienia ustawienia, IPocztaWyszukiwaniePlacowek punktyOdbioru)
        {
            var przesylkaBiznesowa = new PrzesylkaBiznesowaType();
            // A fresh GUID is made on each call and formatted "N" as 32 hex digits without
            // hyphens. Converting the same transaction twice therefore yields two distinct
            // identifiers.
            przesylkaBiznesowa.guid = Guid.NewGuid().ToString("N");
            przesylkaBiznesowa.adres = KonwerteryPocztyCommon.GetAdres(transakcja.Transakcja.AdresKupujacego, transakcja.Transakcja.EmailKupujacego);

            if (ustawienia.UstawiajGabaryt)
            {
                przesylkaBiznesowa.gabaryt = ustawienia.DomyslnyGabaryt;
            }

            if (ustawienia.UstawiajWage)
            {
                var waga = WagaService.Get(transakcja, ustawienia.Waga);
                // The weight is multiplied by 1000 and cast to int, which drops the fraction:
                // 1.2345 becomes 1234. masaSpecified is set in both branches, so it always matches
                // whether masa carries a value.
                przesylkaBiznesowa.masa = (int)(waga * 1000);
                przesylkaBiznesowa.masaSpecified = true;
            }
            else
            {
                przesylkaBiznesowa.masaSpecified = false;
            }

            przesylkaBiznesowa.ostroznie = ustawienia.ZaznaczOstroznie;
            przesylkaBiznesowa.pobranie = GetPobranie(transakcja, ustawienia);

            var kwotaUbezpieczenia = UbezpieczenieService.Get(transakcja, ustawienia.Ubezpieczenie);
            // Insurance is attached only for a positive amount. For zero or a negative amount,
            // ubezpieczenie stays unset and RodzajUbezpieczenia is ignored.
            if(kwotaUbezpieczenia > 0)
            {
                UbezpieczenieType ubezpieczenie = new UbezpieczenieType();
                ubezpieczenie.rodzaj = ustawienia.RodzajUbezpieczenia;
                ubezpieczenie.kwota = kwotaUbezpieczenia;
                przesylkaBiznesowa.ubezpieczenie = ubezpieczenie;
            }

            przesylkaBiznesowa.opis = OpisService.Get(transakcja, ustawienia.OpisZawartosci);

            // With no pickup point, or a blank id, the shipment keeps home delivery. Otherwise the
            // id must parse as an int and the lookup must return exactly one office, whose
            // Placowka becomes the sole entry of Items; zero matches or several matches throw.
            if (transakcja.Transakcja.PunktOdbioru != null && !string.IsNullOrEmpty(transakcja.Transakcja.PunktOdbioru.Id))
            {
                int idPunktu = 0;
                if (!int.TryParse(transakcja.Transakcja.PunktOdbioru.Id, out idPunktu))
                {
                    throw new InvalidOperationException("Nieprawidłowy id punktu odbioru: " + transakcja.Transakcja.PunktOdbioru.Id);
                }

                List<PlacowkaOdbioruPrzesylkiPoczty> placowki = punktyOdbioru.WyszukajPlacowkePoczty(idPunktu);
                if (placowki.Count == 1)
                {
                    przesylkaBiznesowa.Items = new object[] { new UrzadWydaniaEPrzesylkiType(placowki[0].Placowka) };
                }
                else if (placowki.Count > 1)
                {
                    throw new InvalidOperationException(string.Format("Znaleziono więcej niż 1 punkt odbioru o id {0}", idPunktu));
                }
                else
                {
                    throw new InvalidOperationException(string.Format("Nie znaleziono punktu odbioru o id: {0}", idPunktu));
                }
            }

            return przesylkaBiznesowa;
        }

        private static PobranieType GetPobranie(RekordTransakcjiAllegroRest transakcja, AllegroDoBiznesowaUstawienia ustawienia)
        {
            // The amount is scaled by 100 and truncated, so 12.345 becomes 1234. Anything under
            // 0.01 becomes 0, which returns null and leaves the shipment without cash on delivery.
            // Spaces are stripped from the account number, and a blank account becomes an empty
            // string.
            int pobranieWGrosze = (int)(transakcja.Wyznaczone.KwotaPobrania * 100);
            if(pobranieWGrosze > 0)
            {
                return new PobranieType()
                {
                    kwotaPobrania = pobranieWGrosze,
                    nrb = !string.IsNullOrWhiteSpace(ustawienia.NumerKontaBankowego)
                    ? ustawienia.NumerKontaBankowego.Replace(" ", "")
                    : string.Empty,
                    sposobPobrania = SposobPobraniaType.RACHUNEK_BANKOWY,
                    sprawdzenieZawartosciPrzesylkiPrzezOdbiorce = ustawienia.SprawdzanieZawartosciPrzezOdbiorce,
                    tytulem = OpisService.Get(transakcja, ustawienia.TytulPrzelewu)
                };
            }

            return null;
        }
    }
}
