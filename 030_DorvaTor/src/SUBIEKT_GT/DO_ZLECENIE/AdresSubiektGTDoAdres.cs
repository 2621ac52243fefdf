/*
 * Converts a Subiekt GT address into the order-model Adres. The address kind is resolved through
 * the mapping list and the country through the country list, and the method throws when either
 * cannot be resolved. Missing text fields become empty strings.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.ZLECENIA.MODEL;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.SUBIEKT_GT.DO_ZLECENIE
{
    public class AdresSubiektGTDoAdres
    {
        public static Model.ZLECENIA.MODEL.Adres Konwertuj(AdresSubiektGt adresDoKonwersji, List<WartoscSlownika> wartosci, List<Kraj> kraje, List<MapowanieSlownika> mapowaniaRodzajuAdresu)
        {
            Model.ZLECENIA.MODEL.Adres adresDoZwrotu = new Model.ZLECENIA.MODEL.Adres();
            adresDoZwrotu.CzyJednorazowy = false;
            adresDoZwrotu.CzyDomyslny = false;
            // Picks the target value of the first mapping whose source equals TypString. If
            // several mappings match, only the first counts.
            adresDoZwrotu.Rodzaj = mapowaniaRodzajuAdresu.Where(m => m.WartoscZrodlowa == adresDoKonwersji.TypString).Select(m => m.WartoscDocelowa).FirstOrDefault();
            // Null here means no mapping matched, or the matching mapping's target was null.
            if (adresDoZwrotu.Rodzaj == null)
            {
                throw new Exception($"Nie ma mapowania dla rodzaju adresu: {adresDoKonwersji.TypString}, adres: {adresDoKonwersji.GetAddressString()}");
            }
            adresDoZwrotu.NazwaFirmy = adresDoKonwersji.Nazwa ?? String.Empty;
            // First and last name are always empty. The GT name goes only to NazwaFirmy.
            adresDoZwrotu.Imie = String.Empty;
            adresDoZwrotu.Nazwisko = String.Empty;
            adresDoZwrotu.KodPocztowy = adresDoKonwersji.KodPocztowy ?? String.Empty;
            adresDoZwrotu.Miasto = adresDoKonwersji.Miasto ?? String.Empty;
            adresDoZwrotu.Ulica = adresDoKonwersji.Ulica ?? String.Empty;
            adresDoZwrotu.NrDomu = adresDoKonwersji.NumerDomu ?? String.Empty;
            adresDoZwrotu.NrLokalu = adresDoKonwersji.NumerLokalu ?? String.Empty;
            adresDoZwrotu.Telefon = adresDoKonwersji.Telefon ?? String.Empty;
            adresDoZwrotu.Audyt = new DaneAudytowe(1);
            adresDoZwrotu.Wojewodztwo = String.Empty;
            // The country code takes precedence. When KodKraju is non-blank, NazwaKraju is never
            // consulted, even if no country has that code.
            if (!String.IsNullOrWhiteSpace(adresDoKonwersji.KodKraju))
            {
                adresDoZwrotu.Kraj = kraje.Where(k => k.Kod == adresDoKonwersji.KodKraju).FirstOrDefault();
            }
            else if (!String.IsNullOrWhiteSpace(adresDoKonwersji.NazwaKraju))
            {
                adresDoZwrotu.Kraj = kraje.Where(k => k.Nazwa == adresDoKonwersji.NazwaKraju).FirstOrDefault();
            }
            // Also reached when both code and name are blank, because Kraj is then never assigned.
            if (adresDoZwrotu.Kraj == null)
            {
                throw new Exception($"Nie ma kraju dla kodu: {adresDoKonwersji.KodKraju} lub nazwy: {adresDoKonwersji.NazwaKraju}, adres: {adresDoKonwersji.GetAddressString()}");
            }
            return adresDoZwrotu;
        }
    }
}
