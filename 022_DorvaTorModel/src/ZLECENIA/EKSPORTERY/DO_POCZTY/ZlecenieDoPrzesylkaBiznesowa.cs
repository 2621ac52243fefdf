/*
 * Builds a Poczta Polska business parcel from a full order, and only this assembly can call it. Go
 * fills the parcel field by field, delegating the declared value, the insurance amount, the
 * collection title and the description to private helpers. Each of these helpers reads the same
 * settings object. Cash on delivery and insurance objects are created only when their computed
 * amounts are positive and are otherwise set to null.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.ZLECENIA.MODEL;
using DorvaTor.ModelSTD.UTILS;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.ZLECENIA.EKSPORTERY.DO_POCZTY
{
    class ZlecenieDoPrzesylkaBiznesowa
    {
        internal static PrzesylkaBiznesowaType Go(ZleceniePelne zlecenie, ZlecenieDoPrzesylkaBiznesowaUstawienia set)
        {
            PrzesylkaBiznesowaType paczka = new PrzesylkaBiznesowaType();
            // When this option is off, gabaryt keeps whatever the new object starts with.
            if (set.UstawiajGabaryt)
                paczka.gabaryt = set.DomyslnyGabaryt;

            // The mass sources are checked in priority order: positions first, then the default;
            // DomyslnaWaga is written as it is, without scaling.
            if (set.WstawiajWageZPozycji)
            {
                paczka.masa = (int)(zlecenie.Pozycje.Sum(x => x.Waga) * 1000);
                paczka.masaSpecified = true;
            }
            else if (set.UstawiajWageDomyslna)
            {
                paczka.masa = set.DomyslnaWaga;
                paczka.masaSpecified = true;
            }
            else
            {
                paczka.masaSpecified = false;
            }

            paczka.ostroznie = set.ZaznaczOstroznie;

            // The collection amount is converted to hundredths and truncated, so 0.004 becomes 0.
            // An amount that small, or any non-positive amount, creates no collection object.
            var kwotaPobrania = (int)(zlecenie.KwotaPobrania * 100);
            if (kwotaPobrania > 0)
            {
                paczka.pobranie = new PobranieType();
                paczka.pobranie.kwotaPobrania = kwotaPobrania;
                // Spaces are removed from the account number, so "12 3456" becomes "123456"; a
                // blank number becomes an empty string. The payment method is always set to bank
                // account.
                paczka.pobranie.nrb = !string.IsNullOrWhiteSpace(set.NumerKontaBankowego) ? set.NumerKontaBankowego.Replace(" ", "") : string.Empty;
                paczka.pobranie.sposobPobrania = PRZEWOZNIK.POCZTAPOLSKA.ENUMS.SposobPobraniaType.RACHUNEK_BANKOWY;
                paczka.pobranie.sprawdzenieZawartosciPrzesylkiPrzezOdbiorce = set.SprawdzanieZawartosciPrzezOdbiorce;
                paczka.pobranie.tytulem = GetTytulPobrania(zlecenie, set);
            }
            else
            {
                paczka.pobranie = null;
            }

            // The insurance object is created only for an amount above zero, so a zero default
            // without a higher collection amount means no insurance.
            var kwotaUbezp = GetkwotaUbezpieczenia(zlecenie, set);
            if (kwotaUbezp > 0)
            {
                paczka.ubezpieczenie = new UbezpieczenieType();
                paczka.ubezpieczenie.rodzaj = set.RodzajUbezpieczenia;
                paczka.ubezpieczenie.kwota = kwotaUbezp;
            }
            else
            {
                paczka.ubezpieczenie = null;
            }

            paczka.wartosc = GetWartosc(zlecenie, set);
            paczka.adres = KonwerteryPocztyCommon.GetAdres(zlecenie);
            // A new GUID is generated on every call, so exporting the same order twice yields two
            // different identifiers.
            paczka.guid = Guid.NewGuid().ToString();
            paczka.opis = GetOpis(zlecenie, set);

            return paczka;
        }

        private static string GetOpis(ZleceniePelne paczka, ZlecenieDoPrzesylkaBiznesowaUstawienia set)
        {
            List<string> listastringow = new List<string>();

            if (!string.IsNullOrWhiteSpace(set.StalyOpisZawartosci))
                listastringow.Add(set.StalyOpisZawartosci);

            if (set.DodajNrPelnyDoOpisu)
                listastringow.Add(paczka.NumerPelny);

            if (set.DodajNrZewnetrznyDoOpisu)
                listastringow.Add(paczka.NumerZewnetrzny);

            // This description uses " ; " with surrounding spaces as its separator, unlike the ";
            // " used by the other postal exporters.
            return Laczenie.ZlaczStringi(listastringow, " ; ");

        }

        private static int GetWartosc(ZleceniePelne zlecenie, ZlecenieDoPrzesylkaBiznesowaUstawienia set)
        {
            decimal wartosc = 0;
            // The base is either the sum of gross prices or the default value. For example, gross
            // prices totalling 80.00 with a collection amount of 100.00 and raising enabled give
            // 100.00, which is returned as 10000.
            wartosc = set.WartoscZWartosci ? zlecenie.Pozycje.Sum(x => x.CenaBrutto) : set.DomyslnaWartoscPaczki;

            if (set.ZwiekszajWartoscDoKwotyPobrania && zlecenie.KwotaPobrania > wartosc)
                wartosc = zlecenie.KwotaPobrania;

            return (int)(wartosc * 100);
        }

        private static decimal GetkwotaUbezpieczenia(ZleceniePelne zlecenie, ZlecenieDoPrzesylkaBiznesowaUstawienia set)
        {
            decimal kwota;
            if (set.UbezpieczenieZWartosci)
                kwota = zlecenie.Pozycje.Sum(x => x.CenaBrutto);
            else
                kwota = set.DomyslnaKwotaUbezpieczenia;

            // Raising works as in GetWartosc, but the result stays a decimal with no scaling to
            // hundredths.
            if (set.ZwiekszajUbezpieczenieDoKwotyPobrania && zlecenie.KwotaPobrania > kwota)
                kwota = zlecenie.KwotaPobrania;

            return kwota;
        }
        private static string GetTytulPobrania(ZleceniePelne zlecenie, ZlecenieDoPrzesylkaBiznesowaUstawienia set)
        {
            List<string> lista = new List<string>();
            // Unlike the description, the constant title text is added even when it is null or
            // blank.
            lista.Add(set.StalyTekstTytulu);

            if (set.DodajNrPelnyDoTytulu)
                lista.Add(zlecenie.NumerPelny);

            return Laczenie.ZlaczStringi(lista, " ; ");
        }
    }
}
