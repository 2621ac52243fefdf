/*
 * Builds a pallet shipment from a DokumentSubiektNexo. Konwertuj fills the fixed payer,
 * notifications, address, descriptions, mass, dates and value, then delegates the pallet
 * dimensions to GetPaleta and cash on delivery to GetPobranie. The settings object decides which
 * optional fields are set, and konto supplies the fallback bank account.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON;
using System;
// ReSharper disable InconsistentNaming

namespace DorvaTor.SUBIEKT_NEXO.DO_POCZTY
{
    public class DokumentSnDoPrzesylkaPaletowa
    {
        public static PrzesylkaPaletowaType Konwertuj(
            DokumentSubiektNexo dokument,
            DokumentSnDoPrzesylkaPaletowaUstawienia ustawienia,
            KontoPocztyPolskiej konto)
        {
            var przesylka = new PrzesylkaPaletowaType();
            // The payer is always the sender, whatever the settings say.
            przesylka.platnik = new PlatnikType { Item = UiszczaOplateType.NADAWCA };
            przesylka.powiadomienieNadawcy = ustawienia.DomyslnePowiadomienieNadawcy;
            przesylka.powiadomienieOdbiorcy = ustawienia.DomyslnePowiadomienieOdbiorcy;
            przesylka.adres = KonwerteryPocztyCommon.GetAdres(dokument);

            // Order matters when both flags are on: a non-empty Mobile is first copied into
            // Telefon, then the second block copies that same value back into Mobile. With only
            // the second flag on, Telefon overwrites Mobile.
            if (ustawienia.WstawiajTelefonGsmDoPolaTelefon && !string.IsNullOrEmpty(przesylka.adres.Mobile))
            {
                przesylka.adres.Telefon = przesylka.adres.Mobile;
            }

            if (ustawienia.WstawiajTelefonDoPolaTelefonGsm && !string.IsNullOrEmpty(przesylka.adres.Telefon))
            {
                przesylka.adres.Mobile = przesylka.adres.Telefon;
            }
            
            przesylka.opis = OpisNexoService.Get(dokument, ustawienia.Opis);
            przesylka.zawartosc = OpisNexoService.Get(dokument, ustawienia.OpisZawartosci);

            // When mass is skipped, masa keeps its default and only the Specified flag marks it as
            // absent.
            if (ustawienia.NieUstawiajMasy)
            {
                przesylka.masaSpecified = false;
            }
            else
            {
                var waga = WagaNexoService.Get(dokument, ustawienia.Waga);
                // Scaled by 1000 and truncated, so a weight of 2.5 gives 2500.
                przesylka.masa = (int)(waga * 1000);
                przesylka.masaSpecified = true;
            }

            if (ustawienia.UstawiajDateZaladunkuDzisiaj)
            {
                przesylka.dataZaladunku = DateTime.Today;
                przesylka.dataZaladunkuSpecified = true;
            }
            else
            {
                przesylka.dataZaladunkuSpecified = false;
            }
            
            // A delivery date of tomorrow is assigned, but its Specified flag is always false.
            przesylka.dataDostawy = DateTime.Today.AddDays(1);
            przesylka.dataDostawySpecified = false;

            // Value is scaled by 100 and truncated, so 12.349 becomes 1234. When
            // NieUstawiajWartosci is set, wartosc stays at its default.
            if (!ustawienia.NieUstawiajWartosci)
            {
                var wartosc = UbezpieczenieNexoService.Get(dokument, ustawienia.Wartosc);
                przesylka.wartosc = (int)(wartosc * 100);
            }

            przesylka.paleta = GetPaleta(dokument, ustawienia);
            przesylka.pobranie = GetPobranie(dokument, ustawienia, konto);
            
            return przesylka;
        }

        private static PobranieType GetPobranie(
            DokumentSubiektNexo paczka,
            DokumentSnDoPrzesylkaPaletowaUstawienia ustawienia,
            KontoPocztyPolskiej konto)
        {
            // A zero or negative amount means no cash on delivery, and the pobranie field ends up
            // null.
            if (paczka.KwotaPobrania <= 0m)
            {
                return null;
            }

            // The amount is scaled by 100 and truncated. The bank account from the settings wins
            // unless it is blank or whitespace, in which case the account's NumerRachunkuBankowego
            // is used.
            return new PobranieType
            {
                kwotaPobrania = (int)(paczka.KwotaPobrania*100),
                nrb = !string.IsNullOrWhiteSpace(ustawienia.NumerKontaBankowego) ? ustawienia.NumerKontaBankowego : konto.NumerRachunkuBankowego,
                sposobPobrania = SposobPobraniaType.PRZEKAZ,
                sprawdzenieZawartosciPrzesylkiPrzezOdbiorce = ustawienia.SprawdzanieZawartosciPrzezOdbiorce,
                tytulem = OpisNexoService.Get(paczka, ustawienia.TytulPobrania)
            };
        }


        private static PaletaType GetPaleta(DokumentSubiektNexo dokument, DokumentSnDoPrzesylkaPaletowaUstawienia ustawienia)
        {
            var paleta = new PaletaType
            {
                rodzajPalety = ustawienia.DomyslnyRodzajPalety
            };

            // Each dimension is rounded up to a whole number. Length and height are stored as
            // strings, while width is assigned as the rounded value itself.
            var wymiary = WymiaryNexoService.Get(dokument, ustawienia.Wymiary);
            paleta.dlugosc = Zaokraglanie.WGoreDoCalkowitej(wymiary.Dlugosc).ToString();
            paleta.szerokosc = Zaokraglanie.WGoreDoCalkowitej(wymiary.Szerokosc);
            paleta.wysokosc = Zaokraglanie.WGoreDoCalkowitej(wymiary.Wysokosc).ToString();
            return paleta;
        }
    }
}
