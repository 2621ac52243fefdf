/*
 * Builds a Poczta Polska business shipment from a Sello package record, with the settings object
 * deciding size, weight, cash on delivery, insurance, declared value, description and pickup
 * office. Go creates the shipment and fills it step by step, calling the private helpers, which
 * read only the package and the settings. The courier account supplies the fallback bank account,
 * and the post-office search service is used only when pickup lookup is enabled. Decimal amounts
 * are multiplied by 100 and truncated to int where the shipment stores whole numbers.
 */
namespace DorvaTor.SELLO.DO_POCZTY
{
    using System;
    using System.Collections.Generic;
    using DorvaTor.ModelSTD.UTILS;
    using DorvaTor.SELLO.MODEL;
    using DorvaTor.Model.HISTORIA;
    using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;

    public static class PaczkaDoPrzesylkaBiznesowaKonwerter
    {
        public static PrzesylkaBiznesowaType Go(RekordPaczkiSello paczka, UstawieniaSelloDoPrzesylkaBizneswa set, IPocztaWyszukiwaniePlacowek punktyPoczty, KontoPocztyPolskiej konto)
        {
            var przesylka = new PrzesylkaBiznesowaType();
            if (set.UstawiajGabaryt) przesylka.gabaryt = set.DomyslnyGabaryt;
            // Package weight is used only when its flag is on and the weight is positive, then the
            // default weight, else masa stays unspecified. The cast truncates, so 1.2345 becomes
            // 1234.
            if (set.WstawiajWageZSello && paczka.WagaTowaru > 0)
            {
                przesylka.masa = (int)(paczka.WagaTowaru * 1000);
                przesylka.masaSpecified = true;
            }
            else if (set.UstawiajWageDomyslna)
            {
                przesylka.masa = set.DomyslnaWaga;
                przesylka.masaSpecified = true;
            }
            else przesylka.masaSpecified = false;
            przesylka.ostroznie = set.ZaznaczOstroznie;
            // Truncation means 12.999 gives 1299, and amounts under 0.01 give 0, which leaves the
            // shipment without a cash-on-delivery block.
            var kwotaPob = (int)(paczka.KwotaPobrania * 100);
            if (kwotaPob > 0)
            {
                // A non-blank account number in the settings overrides the account's own number,
                // and payment always goes to a bank account.
                przesylka.pobranie = new PobranieType
                {
                    kwotaPobrania = kwotaPob,
                    nrb = string.IsNullOrWhiteSpace(set.NumerKontaBankowego) ? konto.NumerRachunkuBankowego : set.NumerKontaBankowego,
                    sposobPobrania = DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.SposobPobraniaType.RACHUNEK_BANKOWY,
                    sprawdzenieZawartosciPrzesylkiPrzezOdbiorce = set.SprawdzanieZawartosciPrzezOdbiorce,
                    tytulem = GetTytulPobrania(paczka, set)
                };
            }
            else przesylka.pobranie = null;

            // Unlike value and cash on delivery, the insurance amount is passed on as a decimal
            // without scaling by 100.
            decimal kwotaUb = GetkwotaUbezpieczenia(paczka, set);
            if (kwotaUb > 0)
            {
                przesylka.ubezpieczenie = new UbezpieczenieType
                {
                    rodzaj = set.RodzajUbezpieczenia,
                    kwota = kwotaUb
                };
            }
            else przesylka.ubezpieczenie = null;

            przesylka.wartosc = GetWartosc(paczka, set);
            // A fresh identifier is generated on every call, so converting the same package twice
            // yields two different guids.
            przesylka.guid = Guid.NewGuid().ToString();
            przesylka.opis = GetOpis(paczka, set);
            przesylka.adres = KonwerteryPocztyCommon.GetAdres(paczka);
            // Items is assigned only when the search is enabled and an office is found, otherwise
            // it keeps its constructed value.
            if (set.SzukajPunktuOdbioruW)
            {
                var placowkaOdbioru = KonwerteryPocztyCommon.SprawdzWybierzPlacowkeZPaczki(paczka, punktyPoczty);
                if (placowkaOdbioru != null)
                {
                    przesylka.Items = new object[] { new UrzadWydaniaEPrzesylkiType(placowkaOdbioru.Placowka) };
                }
            }
            return przesylka;
        }

        /// <summary>
        /// Parts follow a fixed order and are joined with " ; ", while product symbols inside their
        /// part are joined with ";".
        /// </summary>
        private static string GetOpis(RekordPaczkiSello paczka, UstawieniaSelloDoPrzesylkaBizneswa set)
        {
            var opis = new List<string>();
            if (!string.IsNullOrWhiteSpace(set.StalyOpisZawartosci)) opis.Add(set.StalyOpisZawartosci);
            if (set.DodajSymbolPaczkiDoOpisu) opis.Add(paczka.SymbolPaczki);
            if (set.DodajNrKoncowy) opis.Add(paczka.NumerParagonu);
            if (set.DodajNickKupujacegoDoOpisu) opis.Add(paczka.NickKupujacego);
            if (set.DodajNumerAukcjiDoOpisu) opis.Add(paczka.NumerAukcji);
            if (set.DodajNazweAukcjiDoOpisu) opis.Add(paczka.TytulAukcji);
            if (set.DodajSymboleTowarow) opis.Add(SymboleTowarowSello.ListaSymboli(paczka.Towary, ";"));
            return Laczenie.ZlaczStringi(opis, " ; ");
        }

        private static int GetWartosc(RekordPaczkiSello paczka, UstawieniaSelloDoPrzesylkaBizneswa set)
        {
            // Example: transaction value 150.50 with cash on delivery 200 and raising enabled
            // gives 200, returned as 20000.
            decimal wartosc = set.WartoscZWartosciTransakcji ? paczka.WartoscTransakcji : set.DomyslnaWartoscPaczki / 100;
            if (set.ZwiekszajWartoscDoKwotyPobrania && paczka.KwotaPobrania > wartosc) wartosc = paczka.KwotaPobrania;
            return (int)(wartosc * 100);
        }

        private static decimal GetkwotaUbezpieczenia(RekordPaczkiSello paczka, UstawieniaSelloDoPrzesylkaBizneswa set)
        {
            decimal kwotaUbezpieczenia;
            // The source is picked in priority order (Sello amount, transaction value, default),
            // then raised to the cash-on-delivery amount if enabled, e.g. default 100 and 250 on
            // delivery gives 250.
            if (set.UbezpieczenieZSello) kwotaUbezpieczenia = paczka.KwotaUbezpieczenia;
            else if (set.UbezpieczenieZWartosciTransakcji) kwotaUbezpieczenia = paczka.WartoscTransakcji;
            else kwotaUbezpieczenia = set.DomyslnaKwotaUbezpieczenia;
            if (set.ZwiekszajUbezpieczenieDoKwotyPobrania && paczka.KwotaPobrania > kwotaUbezpieczenia) kwotaUbezpieczenia = paczka.KwotaPobrania;
            return kwotaUbezpieczenia;
        }

        private static string GetTytulPobrania(RekordPaczkiSello paczka, UstawieniaSelloDoPrzesylkaBizneswa set)
        {
            var tytul = new List<string>();
            // The fixed text is added even when blank, unlike the description's fixed text.
            tytul.Add(set.StalyTekstTytulu);
            if (set.DodajSymbolPaczkiDoTytulu) tytul.Add(paczka.SymbolPaczki);
            return Laczenie.ZlaczStringi(tytul, " ; ");
        }


    }
}
