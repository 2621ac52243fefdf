/*
 * Builds one InPost courier shipment record from a full order, the export settings and a ready
 * sender location. Konwertuj fills most fields directly and hands the recipient, the content
 * description and the parcel list to three private helpers that read only the order and settings
 * passed in. The insurance amount is set early from item prices or a default, and may be raised to
 * the cash-on-delivery amount later, so that adjustment must stay after Pobranie is assigned.
 * Nothing is kept between calls.
 */
using DorvaTor.Model.ZLECENIA.MODEL;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST;
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST.ENUMS;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.UTILS;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.ZLECENIA.EKSPORTERY.DO_INPOST_KURIER
{
    public class ZlecenieDoInPostKurier
    {
        public static ListInPost Konwertuj(ZleceniePelne zlecenie, ZlecenieDoInPostKurierUstawienia ust, Lokacja daneNadawcy)
        {
            var tmp = new ListInPost();
            //rodzaj etykiety

            tmp.FormatEtykiety = FormatEtykietyInPost.PDF;
            // Insuring at goods value takes priority over the default amount. If neither flag is
            // set, KwotaUbezpieczenia keeps the value a new ListInPost starts with. Example: items
            // priced 40 and 60 gross give 100.
            if (ust.UbezpieczenieZWartosci)
            {
                tmp.KwotaUbezpieczenia = zlecenie.Pozycje.Sum(x => x.CenaBrutto);
            }
            else if (ust.DomyslneUbezpieczenie)
            {
                tmp.KwotaUbezpieczenia = ust.DomyslnaKwotaUbezpieczenia;
            }
            //brak mpk
            tmp.Mpk = String.Empty;
            tmp.Nadawca = daneNadawcy;
            tmp.Odbiorca = GetOdbiorca(zlecenie);
            //brak numeru listu
            tmp.NumerListu = String.Empty;
            //numer pms w polu numeru zewnętrznego
            tmp.NumerZewnetrzny = zlecenie.NumerPelny;
            tmp.OpisZawartosci = GetOpisZawartosci(zlecenie, ust);
            tmp.Paczki = GetPaczki(zlecenie, ust);
            // The COD amount and bank account are always wrapped, even when the amount is zero, so
            // the positive-amount check below decides whether COD affects insurance.
            tmp.Pobranie = new PobranieInPost(zlecenie.KwotaPobrania, ust.NumerRachunkuBankowego);
            //korekta ubezpieczenia w zależności od kwoty pobrania
            if (tmp.Pobranie != null)
            {
                // Insurance is only ever raised, never lowered. Example: insurance 100 and COD 250
                // with the flag on ends at 250, while COD 80 leaves it at 100.
                if (tmp.Pobranie.Kwota > 0 && ust.ZwiekszajUbezpieczenieDoWartosciPobrania)
                {
                    if (tmp.KwotaUbezpieczenia < tmp.Pobranie.Kwota)
                    {
                        tmp.KwotaUbezpieczenia = tmp.Pobranie.Kwota;
                    }
                }
            }
            tmp.SerwisKurierski = ust.DomyslnySerwis;
            tmp.Uslugi = new UslugiDodatkoweInPost();
            tmp.Uslugi.DoreczenieNaSobote = ust.ZaznaczDoreczenieWSobote;
            tmp.Uslugi.SerwisEmail = ust.ZaznaczSerwisEmail;
            tmp.Uslugi.SerwisSms = ust.ZaznaczSerwisSms;
            tmp.Uslugi.ZwrotDokumentow = ust.ZaznaczZwrotDokumentow;
            tmp.DataImportu = zlecenie.DataImportu;
            tmp.NazwaBazy = zlecenie.NazwaBazyDanych;
            tmp.NumerPms = zlecenie.NumerPelny;
            tmp.IdPms = zlecenie.ID.ToString();
            // Source is always Zlecenie, whatever the order's origin.
            tmp.Pms = Zrodlo.Zlecenie;
            return tmp;
        }

        /// <summary>
        /// A delivery place is used only when it exists and has an ID above zero; otherwise the
        /// customer and their registered address are used. With neither, an empty recipient is
        /// returned.
        /// </summary>
        private static Lokacja GetOdbiorca(ZleceniePelne zlecenie)
        {
            OdbiorcaInPost odbiorca = new OdbiorcaInPost();
            if (zlecenie.MiejsceDostawy != null && zlecenie.MiejsceDostawy.ID > 0)
            {
                // A non-blank company name marks the recipient as a company; the company name
                // becomes Nazwa and the person's surname is kept separately.
                if (!String.IsNullOrWhiteSpace(zlecenie.MiejsceDostawy.NazwaFirmy))
                {
                    odbiorca.CzyFirma = true;
                    odbiorca.Nazwa = zlecenie.MiejsceDostawy.NazwaFirmy;
                    odbiorca.Nazwisko = zlecenie.MiejsceDostawy.Nazwisko;
                    if (String.IsNullOrWhiteSpace(odbiorca.Nazwisko))
                    {
                        // A company recipient with a blank surname gets "." instead of an empty
                        // value.
                        odbiorca.Nazwisko = ".";
                    }
                }
                else
                {
                    odbiorca.CzyFirma = false;
                    // For a private person, Nazwa is the surname, a space, then the first name.
                    // Example: Nowak and Anna give "Nowak Anna".
                    odbiorca.Nazwa = zlecenie.MiejsceDostawy.Nazwisko + " " + zlecenie.MiejsceDostawy.Imie;
                    odbiorca.Nazwisko = zlecenie.MiejsceDostawy.Nazwisko;
                }
                // This branch always sends an empty email, while the customer branch below copies
                // the customer's email.
                odbiorca.Email = String.Empty;
                odbiorca.Telefon = zlecenie.MiejsceDostawy.Telefon;
                odbiorca.KodKraju = zlecenie.MiejsceDostawy.Kraj.Kod;
                odbiorca.KodPocztowy = zlecenie.MiejsceDostawy.KodPocztowy;
                odbiorca.Miasto = zlecenie.MiejsceDostawy.Miasto;
                odbiorca.NazwaUlicy = zlecenie.MiejsceDostawy.Ulica;
                odbiorca.NumerDomu = zlecenie.MiejsceDostawy.NrDomu;
                odbiorca.NumerLokalu = zlecenie.MiejsceDostawy.NrLokalu;
            }
            else if (zlecenie.Odbiorca != null)
            {
                // Here the company flag comes from the company name, but Nazwa is taken from the
                // customer's own Nazwa field, not the company name.
                odbiorca.CzyFirma = !String.IsNullOrWhiteSpace(zlecenie.Odbiorca.NazwaFirmy);
                odbiorca.Nazwa = zlecenie.Odbiorca.Nazwa;
                odbiorca.Nazwisko = zlecenie.Odbiorca.Nazwisko;
                odbiorca.Email = zlecenie.Odbiorca.Email;
                odbiorca.Telefon = zlecenie.Odbiorca.Telefon;
                odbiorca.KodKraju = zlecenie.Odbiorca.AdresSiedziby.Kraj.Kod;
                odbiorca.KodPocztowy = zlecenie.Odbiorca.AdresSiedziby.KodPocztowy;
                odbiorca.Miasto = zlecenie.Odbiorca.AdresSiedziby.Miasto;
                odbiorca.NazwaUlicy = zlecenie.Odbiorca.AdresSiedziby.Ulica;
                odbiorca.NumerDomu = zlecenie.Odbiorca.AdresSiedziby.NrDomu;
                odbiorca.NumerLokalu = zlecenie.Odbiorca.AdresSiedziby.NrLokalu;
            }
            else
            {
                odbiorca = new OdbiorcaInPost();
            }
            return odbiorca;
        }

        /// <summary>
        /// Always returns a list with exactly one parcel. Weight is the sum of item weights, or the
        /// default weight, or left unset when both flags are off. Dimensions, type and the
        /// non-standard flag always come from the settings defaults.
        /// </summary>
        private static List<PodpaczkaInPost> GetPaczki(ZleceniePelne zlecenie, ZlecenieDoInPostKurierUstawienia ust)
        {
            PodpaczkaInPost paczka = new PodpaczkaInPost();
            if (ust.PobierajWageZPozycji)
            {
                paczka.Waga = zlecenie.Pozycje.Sum(x => x.Waga);
            }
            else if (ust.WstawiajDomyslnaWage)
            {
                paczka.Waga = ust.DomyslnaWagaPaczki;
            }
            paczka.CzyNiestandardowa = ust.DomyslnyNiestandard;
            paczka.Dlugosc = ust.DomyslnaDlugosc;
            paczka.Wysokosc = ust.DomyslnaWysokosc;
            paczka.Szerokosc = ust.DomyslnaSzerokosc;
            paczka.Rodzaj = ust.DomyslnyRodzajPaczki;
            return new List<PodpaczkaInPost>() { paczka };
        }

        /// <summary>
        /// Parts are collected in a fixed order: constant text, full order number, external number.
        /// A blank constant text is skipped, but the two numbers are added whenever their flags are
        /// on, even if empty. The parts are joined by Laczenie.ZlaczStringi with " ;" as the
        /// separator.
        /// </summary>
        private static String GetOpisZawartosci(ZleceniePelne zlecenie, ZlecenieDoInPostKurierUstawienia set)
        {
            List<String> t = new List<String>();
            if (!String.IsNullOrWhiteSpace(set.StalyOpisZawartosci))
            {
                t.Add(set.StalyOpisZawartosci);
            }
            if (set.DodajNumerZleceniaDoOpisuZawartosci)
            {
                t.Add(zlecenie.NumerPelny);
            }
            if (set.DodajNumerZewnetrznyDoOpisuZawartosci)
            {
                t.Add(zlecenie.NumerZewnetrzny);
            }
            return Laczenie.ZlaczStringi(t, " ;");
        }
    }
}
