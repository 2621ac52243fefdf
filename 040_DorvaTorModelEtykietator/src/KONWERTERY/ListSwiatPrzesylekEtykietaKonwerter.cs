/*
 * Builds a Świat Przesyłek list from the source parameters, an account and the chosen export
 * method, stamping the source data with the import date from the parameters. The sender comes from
 * the account, while the recipient and the single package come from the parameters. Invalid
 * package data throws an exception here instead of being collected as an error.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.Etykietator.KONWERTERY
{
    using ENUMS = DorvaTor.Model.PRZEWOZNIK.SWIAT_PRZESYLEK.ENUMS;
    // Model
    using DorvaTor.Model.Etykietator.PARAMETRY;
    using DorvaTor.Model.Etykietator.POLA;
    using DorvaTor.Model.PRZEWOZNIK.SWIAT_PRZESYLEK;
    using DorvaTor.Model.UTILS;
    // Std
    using DorvaTor.ModelSTD.COMMON.ENUMS;
    using DorvaTor.ModelSTD.UTILS;

    public class ListSwiatPrzesylekEtykietaKonwerter
    {
        public static ListSwiatPrzesylek GetList(
            OdczytaneParametryStaleZeZrodla parametry,
            KontoSwiatPrzesylek konto,
            MetodaEksportuEnum metoda)
        {
            var list = new ListSwiatPrzesylek();
            list.ZapiszDaneZrodla(parametry.GetDaneZrodla(), parametry.DataImportu, konto);
            list.MetodaEksportu = metoda;
            list.NazwaBazy = string.Empty;

            list.Nadawca = konto.DaneNadawcy;
            list.Odbiorca = GetOdbiorca(parametry.Odbiorca);

            // Only the SwiatPrzesylekNonRouting method marks the operator as designated; any other
            // method value leaves it false.
            list.CzyWyznaczanyOperator = metoda == MetodaEksportuEnum.SwiatPrzesylekNonRouting;
            // Fixed at 1 because GetPaczka throws for more than one entry and for a count above
            // one.
            list.LiczbaPaczek = 1;
            list.Paczka = GetPaczka(parametry.Paczki, parametry.Parametry.KwotaUbezpieczenia, parametry.Parametry.OpisZawartosci);
            list.Uslugi = GetUslugi(parametry.Parametry);

            list.UslugiNonRouting = new UslugiNonRoutingSp();
            list.UslugiNonRouting.OdbiorPrzezKurier = false;

            list.UslugiPreRouting = new UslugiPreRoutingSp();
            list.UslugiPreRouting.Podjecie = ENUMS.RodzajPodjeciaSwiatPrzesylek.ZPodjeciem;

            return list;
        }

        private static AdresSwiatPrzesylek GetOdbiorca(OdczytanyAdresOdbiorcyZeZrodla odbiorca)
        {
            // Wymagane.
            var adres = new AdresSwiatPrzesylek();
            adres.NazwaFirmy = odbiorca.Nazwa;
            adres.Nazwisko = odbiorca.Nazwisko;

            // A non-blank first name is appended after the surname with a space, so the carrier
            // gets surname then first name in one field; a blank first name leaves the surname as
            // is.
            if (!string.IsNullOrWhiteSpace(odbiorca.Imie))
            {
                adres.Nazwisko = adres.Nazwisko + " " + odbiorca.Imie;
            }

            adres.Email = odbiorca.Email;
            adres.Telefon = odbiorca.Telefon;

            adres.KodKraju = odbiorca.KodKraju;
            adres.KodPocztowy = odbiorca.KodPocztowy;
            adres.Miejscowosc = odbiorca.Miejscowosc;

            var ulica = StringUtils.GetUlicaZNumerem(odbiorca.Ulica, odbiorca.NumerDomu, odbiorca.NumerLokalu);

            // Street and numbers are split at 45 characters: a 50-character line gives 45
            // characters in Linia1 and the remaining 5 in Linia2. Linia2 takes the whole remainder
            // without a further split, and it stays unset for 45 characters or fewer.
            if (ulica.Length > 45)
            {
                adres.Linia1 = ulica.Substring(0, 45);
                adres.Linia2 = ulica.Substring(45);
            }
            else
            {
                adres.Linia1 = ulica;
            }

            return adres;
        }

        public static PaczkaSwiatPrzesylek GetPaczka(List<OdczytaneParametryPaczki> parametry, decimal kwotaUbezpieczenia, string zawartosc)
        {
            // The checks run in order: no packages, more than one entry, a count above one, then a
            // count of zero, each throwing with its own message.
            if (parametry == null || parametry.Any() == false)
            {
                throw new Exception("Brak danych o paczkach.");
            }

            if (parametry.Count > 1)
            {
                throw new Exception("Świat Przesyłek nie obsługuje przesyłek wielopaczkowych");
            }

            if (parametry[0].Liczba > 1)
            {
                throw new Exception("Świat Przesyłek nie obsługuje przesyłek wielopaczkowych");
            }

            if (parametry[0].Liczba == 0)
            {
                throw new Exception("Brak zdefiniowanej liczby paczek w danych wejściowych.");
            }

            // Only the first entry is used; the dimensions and the insurance amount go through
            // Zaokraglanie.WGoreDoCalkowitej, while the weight is copied unchanged.
            return new PaczkaSwiatPrzesylek
            {
                Waga = parametry[0].Waga,
                Dlugosc = Zaokraglanie.WGoreDoCalkowitej(parametry[0].Dlugosc),
                Szerokosc = Zaokraglanie.WGoreDoCalkowitej(parametry[0].Szerokosc),
                Wysokosc = Zaokraglanie.WGoreDoCalkowitej(parametry[0].Wysokosc),
                Wartosc = Zaokraglanie.WGoreDoCalkowitej(kwotaUbezpieczenia),
                Zawartosc = zawartosc
            };
        }

        private static UslugiSp GetUslugi(OdczytaneParametrowZeZrodla parametry)
        {
            return new UslugiSp
            {
                KwotaPobrania = parametry.KwotaPobrania,
                NumerRachunkuBankowego = parametry.NumerKontaBankowego,
                WalutaPobrania = parametry.Waluta
            };
        }
    }
}
