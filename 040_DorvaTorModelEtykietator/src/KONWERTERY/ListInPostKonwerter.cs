/*
 * Maps source-document values onto an InPost courier list. GetListInPost fixes the export method
 * and the PDF label format and copies sender data from the account. It fills the recipient,
 * parcels and cash on delivery through the helper methods. A value that cannot be interpreted
 * here, either the bank account number or a parcel kind, stops the whole conversion with
 * InvalidOperationException.
 */
using DorvaTor.Model.Etykietator.PARAMETRY;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST;
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST.ENUMS;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.Etykietator.KONWERTERY
{
    public static class ListInPostKonwerter
    {
        /// <summary>
        /// to listu do nadania i danych na etykietę wykorzystywany jest moduł Wetrucker InPost
        /// </summary>
        public static ListInPost GetListInPost(OdczytaneParametryStaleZeZrodla parametry, KontoInPsot konto)
        {
            //w konwerterze ustaw danenadania i metodę eksportu!

            var lista = new ListInPost()
            { 
                MetodaEksportu =  ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.InPostKurier,
            };

            lista.ZapiszDaneZrodla(parametry.GetDaneZrodla(), DateTime.Now, konto);

            lista.Nadawca = konto.DaneNadawcy;
            lista.Odbiorca = GetOdbiorca(parametry.Odbiorca);
            lista.FormatEtykiety = FormatEtykietyInPost.PDF;

            lista.KwotaUbezpieczenia = parametry.Parametry.KwotaUbezpieczenia;
            lista.OpisZawartosci = parametry.Parametry.OpisZawartosci;
            lista.Paczki = GetPodpaczki(parametry.Paczki);

            lista.Pobranie = GetPobranie(parametry.Parametry);
            // Takes the first courier service returned by SerwisInPost.GetUslugiKurierskie, or the
            // type's default if that sequence is empty.
            lista.SerwisKurierski = SerwisInPost.GetUslugiKurierskie().FirstOrDefault();

            return lista;
        }

        static PobranieInPost GetPobranie(OdczytaneParametrowZeZrodla parametry)
        {
            var pobranie = new PobranieInPost();

            pobranie.Kwota = parametry.KwotaPobrania;
            if (!String.IsNullOrWhiteSpace(parametry.NumerKontaBankowego))
            {
                // Spaces are stripped before parsing, so "12 3456 7890" becomes "1234567890" and
                // is stored as the decimal 1234567890. A blank number leaves NumerKonta untouched.
                var sNumer = parametry.NumerKontaBankowego.Replace(" ", "");
                decimal dNumer;
                if (Decimal.TryParse(sNumer, out dNumer))
                {
                    pobranie.NumerKonta = dNumer;
                }
                else
                {
                    // A number that decimal parsing rejects, for example one with letters or
                    // dashes, aborts the conversion instead of being left empty.
                    throw new InvalidOperationException("Numer konta bankowego nie może być przekształcony na liczbę: " + parametry.NumerKontaBankowego);
                }
            }

            return pobranie;
        }

        public static List<PodpaczkaInPost> GetPodpaczki(List<OdczytaneParametryPaczki> parametry)
        {
            var podpaczki = new List<PodpaczkaInPost>();

            // A null or empty list gives an empty parcel list.
            if (parametry != null && parametry.Any())
            {
                foreach (var parametryPodpaczki in parametry)
                {
                    // Each entry yields Liczba parcels with the same kind, weight and dimensions.
                    // The kind is parsed inside this loop, so an entry with Liczba 0 is never
                    // checked and cannot throw.
                    for (int i = 0; i < parametryPodpaczki.Liczba; i++)
                    {
                        var podpaczka = new PodpaczkaInPost();

                        if (!String.IsNullOrWhiteSpace(parametryPodpaczki.Rodzaj))
                        {
                            RodzajPaczkiInPost rodzaj;
                            // Names are matched case-sensitively. Unmatched text throws, and a
                            // blank kind falls back to Paczka.
                            if (Enum.TryParse(parametryPodpaczki.Rodzaj, out rodzaj))
                            {
                                podpaczka.Rodzaj = rodzaj;
                            }
                            else
                            {
                                throw new InvalidOperationException("Nie rozpoznano typu paczki dla InPost Kurier (WebTrucker): " + parametryPodpaczki.Rodzaj);
                            }
                        }
                        else
                        {
                            podpaczka.Rodzaj = RodzajPaczkiInPost.Paczka;
                        }

                        podpaczka.Waga = parametryPodpaczki.Waga;

                        podpaczka.Dlugosc = parametryPodpaczki.Dlugosc;
                        podpaczka.Szerokosc = parametryPodpaczki.Szerokosc;
                        podpaczka.Wysokosc = parametryPodpaczki.Wysokosc;

                        podpaczki.Add(podpaczka);
                    }
                }
            }

            return podpaczki;
        }

        static Lokacja GetOdbiorca(OdczytanyAdresOdbiorcyZeZrodla daneOdbiorcy)
        {
            var lokacja = new Lokacja();

            lokacja.Nazwa = daneOdbiorcy.Nazwa;
            lokacja.Nazwisko = daneOdbiorcy.Nazwisko;
            // The first name is appended after the surname with a space, so Nowak and Anna give
            // "Nowak Anna". With no surname the result is " Anna", because concatenating null
            // yields an empty string.
            if (!String.IsNullOrWhiteSpace(daneOdbiorcy.Imie))
            {
                lokacja.Nazwisko = lokacja.Nazwisko + " " + daneOdbiorcy.Imie;
            }

            lokacja.Telefon = daneOdbiorcy.Telefon;
            lokacja.Email = daneOdbiorcy.Email;
            lokacja.KodKraju = daneOdbiorcy.KodKraju;
            lokacja.KodPocztowy = daneOdbiorcy.KodPocztowy;
            lokacja.Miasto = daneOdbiorcy.Miejscowosc;
            // Street, house number and flat number stay in separate fields here.
            lokacja.NazwaUlicy = daneOdbiorcy.Ulica;
            lokacja.NumerDomu = daneOdbiorcy.NumerDomu;
            lokacja.NumerLokalu = daneOdbiorcy.NumerLokalu;

            return lokacja;
        }
    }
}
