using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;
using DorvaTor.View.PRZEWOZNIK.POCZTAPOLSKA;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.SUBIEKT_GT.DO_POCZTY
{
    /// <summary>
    /// Builds a Poczta Polska courier service shipment (Valrovia) from a Subiekt GT document, as the
    /// Sello and WF-Mag courier service converters do, with the Subiekt GT sources of weight, value,
    /// description and the pick-up point. Money is sent in hundredths, except the insured amount.
    /// </summary>
    public static class SubiektGtDoUslugaKurierska
    {
        public static UslugaKurierskaType Go(DokumentSubiektGT dokument, SubiektGtDoUslugaKurierskaUstawienia set, IPocztaWyszukiwaniePlacowek placowkiPoczty, KontoPocztyPolskiej konto)
        {
            var przesylka = new UslugaKurierskaType();
            przesylka.doreczenie = new DoreczenieUslugaKurierskaType();
            przesylka.doreczenie.doRakWlasnych = set.ZaznaczajDoreczenieDoRakWlasnych;
            przesylka.doreczenie.po17 = set.ZaznaczajDoreczeniePo17;
            przesylka.doreczenie.w90Minut = set.ZaznaczajDoreczenieW90Minut;
            przesylka.doreczenie.wGodzinachOd20Do7 = set.ZaznaczajDoreczenieWGodzinachOd20Do7;

            // The mass stays specified unless "no mass" is chosen; the document weight is in
            // kilograms and is sent in grams, truncated.
            przesylka.masaSpecified = true;
            if (set.WstawmaseZDokumentu)
            {
                przesylka.masa = (int)(dokument.WagaPozycji * 1000);
            }
            else if (set.WstawiajMaseDomyslna)
            {
                przesylka.masa = set.DomyslnaWagaPaczki;
            }
            else if (set.NieWstawiajMasy)
            {
                przesylka.masaSpecified = false;
            }
            przesylka.ostroznie = set.ZaznaczajOstroznie;
            przesylka.ponadgabaryt = set.ZaznaczajPonadGabaryt;
            przesylka.termin = set.DomyslnyTermin;

            // Cash on delivery only for a positive amount.
            int kwotaPobrania = (int)(dokument.KwotaPobrania * 100);
            if (kwotaPobrania > 0)
            {
                przesylka.pobranie = new PobranieType();
                przesylka.pobranie.kwotaPobrania = kwotaPobrania;
                // An account number in the settings wins over the postal account's own.
                przesylka.pobranie.nrb = !string.IsNullOrWhiteSpace(set.NumerKontaBankowego) ? set.NumerKontaBankowego : konto.NumerRachunkuBankowego;
                przesylka.pobranie.sposobPobrania = SposobPobraniaType.RACHUNEK_BANKOWY;
                przesylka.pobranie.sprawdzenieZawartosciPrzesylkiPrzezOdbiorce = set.SprawdzanieZawartosciPrzezOdbiorce;
                przesylka.pobranie.tytulem = GetTytulPobrania(dokument, set);
            }
            else
            {
                przesylka.pobranie = null;
            }

            var kwotaUbezpieczenia = GetKwotaUbezpieczenia(dokument, set);
            if (kwotaUbezpieczenia > 0)
            {
                przesylka.ubezpieczenie = new UbezpieczenieType();
                przesylka.ubezpieczenie.rodzaj = set.DomyslnyRodzajUbezpieczenia;
                przesylka.ubezpieczenie.kwota = kwotaUbezpieczenia;
            }
            else
            {
                przesylka.ubezpieczenie = null;
            }

            przesylka.wartosc = GetWartosc(dokument, set);
            przesylka.zawartosc = GetZawartosc(dokument, set);
            przesylka.opis = GetOpis(dokument, set);
            przesylka.adres = KonwerteryPocztyCommon.GetAdres(dokument);
            przesylka.guid = Guid.NewGuid().ToString();

            UstawPunktOdbioru(przesylka, dokument, set, placowkiPoczty);

            return przesylka;
        }

        /// <summary>
        /// The pick-up point comes from one source: the identifier held by the chosen attributes
        /// (when its condition holds), or the document's custom field (by the regexes); with
        /// "do not search" none is set. A value that names no point stops the preparation.
        /// </summary>
        private static void UstawPunktOdbioru(UslugaKurierskaType przesylka, DokumentSubiektGT dokument, SubiektGtDoUslugaKurierskaUstawienia set, IPocztaWyszukiwaniePlacowek placowkiPoczty)
        {
            if (set.NieSzukajPunktuOdbioru)
                return;

            var wyszukiwacz = new PunktyOdbioruZBazy(placowkiPoczty, null, null);
            PlacowkaOdbioruPrzesylkiPoczty placowka = null;
            string tekst = null;

            if (set.SzukajIdPunktuOdbioruWDokumencie && set.SzukajIdPunktuOdbioruWDokumencieAtrybuty?.Any() == true
                && new BoolWarunkowySubiektGtService(set.SzukajIdPunktuOdbioruWDokumencieGdy, dokument).CzyZaznaczyc())
            {
                tekst = new AtrybutySubiektGtService().GetTekst(dokument, set.SzukajIdPunktuOdbioruWDokumencieAtrybuty);
                if (string.IsNullOrWhiteSpace(tekst))
                    return;
                if (!int.TryParse(tekst.Trim(), out int identyfikator))
                    throw new KomunikatException("Identyfikator punktu odbioru z dokumentu (" + tekst + ") nie jest liczbą");
                placowka = wyszukiwacz.WybierzPlacowke(identyfikator);
            }
            else if (set.SzukajPunktuOdbioruWPoluWlasnym)
            {
                var pole = set.PolaWlasneZPunktemOdbioru?.FirstOrDefault(x => x.TypDokumentu == dokument.TypDokumentu);
                if (pole == null)
                    return;
                tekst = dokument.PolaWlasne.PobierzZawartoscPolaPoNazwie(pole.NazwaKolumny);
                if (string.IsNullOrWhiteSpace(tekst))
                    return;
                placowka = wyszukiwacz.WybierzPlacowkeOdbioru(tekst,
                    set.RegexNazwyPunktuOdbioruZPolaWlasnego,
                    set.RegexAdresuPunktuOdbioruZPolaWlasnego,
                    set.RegexKoduPlacowkiOdbioruZPolaWlasnego,
                    set.RegexMiastaPlacowkiOdbioruZPolaWlasnego, dokument.NumerPelny);
            }
            else
            {
                return;
            }

            if (placowka == null)
                throw new KomunikatException("Nie znaleziono punktu odbioru: " + tekst);

            przesylka.Items = new object[] { new UrzadWydaniaEPrzesylkiType(placowka.Placowka) };
        }

        /// <summary>
        /// The document value or the default one, raised to the cash on delivery amount when set;
        /// in hundredths, truncated. Without either source the value is 0.
        /// </summary>
        private static int GetWartosc(DokumentSubiektGT dokument, SubiektGtDoUslugaKurierskaUstawienia set)
        {
            decimal wartosc = 0;
            if (set.WartoscZWartosci)
                wartosc = dokument.Wartosc;
            else if (set.WartoscZDomyslnejWartosci)
                wartosc = set.DomyslnaWartosc;

            if (set.ZwiekszajWartoscDoKwotyPobrania && dokument.KwotaPobrania > wartosc)
                wartosc = dokument.KwotaPobrania;

            return (int)(wartosc * 100);
        }

        /// <summary>
        /// The document value, else the default amount when set; raised to the cash on delivery
        /// amount when set. Zero or less means no insurance.
        /// </summary>
        private static decimal GetKwotaUbezpieczenia(DokumentSubiektGT dokument, SubiektGtDoUslugaKurierskaUstawienia set)
        {
            decimal kwota = 0;
            if (set.UbezpieczenieZWartosci)
                kwota = dokument.Wartosc;
            else if (set.WstawiajDomyslneUbepieczenie)
                kwota = set.DomyslnaKwotaUbezpieczenia;

            if (set.ZwiekszajUbezpieczenieDoKwotyPobrania && dokument.KwotaPobrania > kwota)
                kwota = dokument.KwotaPobrania;

            return kwota;
        }

        private static string GetOpis(DokumentSubiektGT dokument, SubiektGtDoUslugaKurierskaUstawienia set)
        {
            return Zlacz(dokument, set.StalyOpisZawartosci, set.DodajNumerDokumentuDoOpisu, set.DodajNumerZrodlowyDoOpisu,
                set.DodajNumerFinalnyDoOpisu, set.DodajNumerOryginaluDoOpisu, set.AtrybutyDoOpisu);
        }

        private static string GetZawartosc(DokumentSubiektGT dokument, SubiektGtDoUslugaKurierskaUstawienia set)
        {
            return Zlacz(dokument, set.StalaZawartosc, set.DodajNumerDokumentuDoZawartosci, set.DodajNumerZrodlowyDoZawartosci,
                set.DodajNumerFinalnyDoZawartosci, set.DodajNumerOryginaluDoZawartosci, set.AtrybutyDoZawartosci);
        }

        /// <summary>
        /// The cash on delivery title: the fixed text, the full number, the attributes.
        /// </summary>
        private static string GetTytulPobrania(DokumentSubiektGT dokument, SubiektGtDoUslugaKurierskaUstawienia set)
        {
            return Zlacz(dokument, set.StalyTekstTytulu, set.DodajNumerDokumentuDoTytulu, false, false, false, set.AtrybutyDoTytulu);
        }

        /// <summary>
        /// Joins the enabled parts in a fixed order (fixed text, full, source, final and original
        /// numbers, attributes) with " ; ".
        /// </summary>
        private static string Zlacz(DokumentSubiektGT dokument, string staly, bool numer, bool zrodlowy, bool koncowy, bool oryginalu, List<AtrybutSubiektGtBase> atrybuty)
        {
            var lista = new List<string>();
            if (!string.IsNullOrWhiteSpace(staly))
                lista.Add(staly);
            if (numer)
                lista.Add(dokument.NumerPelny);
            if (zrodlowy)
                lista.Add(dokument.NumerZrodlowy);
            if (koncowy)
                lista.Add(dokument.NumerKoncowy);
            if (oryginalu)
                lista.Add(dokument.NumerOryginalu);
            if (atrybuty?.Any() == true)
                lista.Add(new AtrybutySubiektGtService().GetTekst(dokument, atrybuty));
            return Laczenie.ZlaczStringi(lista, " ; ");
        }
    }
}
