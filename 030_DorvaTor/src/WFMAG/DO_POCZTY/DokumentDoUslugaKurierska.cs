/*
 * Builds a courier-service parcel object from a warehouse document. A settings object holds the
 * per-option flags, and an account object supplies the fallback bank account number. Go fills the
 * address, a fresh GUID, the delivery flags, mass and term, then calls the private helpers in a
 * fixed order. Cash on delivery is built before insurance because the insurance helper compares
 * its amount against the COD amount. Most money amounts leave as integers equal to the document
 * value times 100, truncated; only the insurance amount stays a decimal in whole units.
 */
using System.Collections.Generic;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.WFMAG.MODEL.DOKUMENTY;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.WFMAG.DO_POCZTY
{
    static class DokumentDoUslugaKurierska
    {
         internal static UslugaKurierskaType Go(DokumentWfMag dokument,
            UstawieniaDokumentDoUslugaKurierska set, KontoPocztyPolskiej konto)
        {
            UslugaKurierskaType przesylka = new UslugaKurierskaType();
            przesylka.adres = KonwerteryPocztyCommon.GetAdres(dokument);
            // A new GUID is generated on every call, so converting the same document twice yields
            // two different identifiers.
            przesylka.guid = System.Guid.NewGuid().ToString();
            
            przesylka.doreczenie = new DoreczenieUslugaKurierskaType();
            przesylka.doreczenie.doRakWlasnych = set.ZaznaczajDoreczenieDoRakWlasnych;
            przesylka.doreczenie.po17 = set.ZaznaczajDoreczeniePo17;
            przesylka.doreczenie.w90Minut = set.ZaznaczajDoreczenieW90Minut;
            przesylka.doreczenie.wGodzinachOd20Do7 = set.ZaznaczajDoreczeczenieWGodzOd20Do7;

            przesylka.ostroznie = set.UstawiajOstroznie;
            przesylka.ponadgabaryt = set.ZaznaczajPonadgabary;
            // The mass flags are checked in order and the first true one wins. For example, a
            // document weight of 2.3456 becomes (int)2345.6 = 2345, since the cast truncates
            // rather than rounds.
            przesylka.masaSpecified = true;
            if (set.WstawiajMaseZDokumentu)
                przesylka.masa = (int)(dokument.WagaPozycji * 1000);
            else if (set.WstawiajMaseDomyslna)
                przesylka.masa = set.DomyslnaWaga;
            else if (set.NieWstawiajMasy)
                przesylka.masaSpecified = false;
            przesylka.termin = set.DomyslnyTermin;

            // The COD object is computed first because its amount feeds the insurance rule below.
            przesylka.pobranie = GetPobranie(dokument, set, konto);
            // When there is no COD, pobranie is null and 0 is passed, so the raise-to-COD rule in
            // GetUbezpieczenie can never fire.
            przesylka.ubezpieczenie = GetUbezpieczenie(dokument, set, przesylka.pobranie?.kwotaPobrania??0);
            przesylka.wartosc = GetWartosc(dokument, set);
            przesylka.opis = GetOpis(dokument, set);
            przesylka.zawartosc = GetZawartosc(dokument, set);

            return przesylka;
        }

        /// <summary>
        /// Returns null instead of an object with a zero amount, so the parcel carries no insurance
        /// element when no positive amount results.
        /// </summary>
        private static UbezpieczenieType GetUbezpieczenie(DokumentWfMag dokument, 
            UstawieniaDokumentDoUslugaKurierska set, int kwotaPobrania)
        {
            UbezpieczenieType ubezpieczenie = new UbezpieczenieType();
            decimal kwotaUbezpieczenia = default;
            if (set.WstawiajUbezpieczenieZWartosci)
                kwotaUbezpieczenia = dokument.WartoscBrutto;
            else if (set.WstawiajUbezpieczenieDomyslne)
                kwotaUbezpieczenia = set.DomyslnaKwotaUbezpieczenia;

            // Both sides are compared in hundredths, with the insurance side truncated. For
            // example, insurance 150.00 gives 15000, which is below a COD of 20000, so insurance
            // is raised to 200.00.
            if (set.ZwiekszajUbezpieczenieDoPobrania && (int)(kwotaUbezpieczenia * 100) < kwotaPobrania)
                kwotaUbezpieczenia = (decimal)kwotaPobrania / 100;

            // A zero or negative amount, including the case where neither source flag is set,
            // drops the insurance entirely.
            if(kwotaUbezpieczenia > decimal.Zero)
            {
                ubezpieczenie.kwota = kwotaUbezpieczenia;
                ubezpieczenie.rodzaj = set.DomyslnyRodzajUbezpieczenia;
            }
            else
            {
                ubezpieczenie = null;
            }
            return ubezpieczenie;
        }

        private static PobranieType GetPobranie(DokumentWfMag dokument, UstawieniaDokumentDoUslugaKurierska set, KontoPocztyPolskiej konto)
        {
            PobranieType pobranie = new PobranieType();
            if (dokument.CzyPobraniowy)
            {
                // The amount is truncated, not rounded: 12.345 becomes 1234.
                pobranie.kwotaPobrania = (int)(dokument.KwotaPobrania * 100);
                // A non-blank account number in the settings overrides the number stored on the
                // account object.
                pobranie.nrb = !string.IsNullOrWhiteSpace(set.NumerKontaBankowego) ? 
                    set.NumerKontaBankowego : konto.NumerRachunkuBankowego;
                pobranie.sposobPobrania = DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.SposobPobraniaType.RACHUNEK_BANKOWY;
                pobranie.sprawdzenieZawartosciPrzesylkiPrzezOdbiorce = set.WstawiajSprawdzenieZawartosci;
                pobranie.tytulem = set.DomyslnyTytulPrzelewu;
                // C# string concatenation treats a null title as empty, so a missing default title
                // still yields " " followed by the document number.
                if (set.WstawiajNumerDokumentuDoTytulu)
                    pobranie.tytulem += " " + dokument.Numer;
            }
            else
            {
                pobranie = null;
            }
            return pobranie;
        }

        /// <summary>
        /// Taking the value from the document has priority over the configured default. When
        /// neither flag is set, 0 is returned.
        /// </summary>
        private static int GetWartosc(DokumentWfMag dokument, UstawieniaDokumentDoUslugaKurierska set)
        {
            if (set.WstawiajWartoscZWartosci)
                return (int)(dokument.WartoscBrutto * 100);
            if (set.WstawiajDomyslna)
                return set.DomyslnaWartosc;
            return 0;
        }

        /// <summary>
        /// Collects the fixed description, if it is not blank, and optionally the document number,
        /// then joins them with " ; " in that order.
        /// </summary>
        private static string GetOpis(DokumentWfMag dokument, UstawieniaDokumentDoUslugaKurierska set)
        {
            List<string> opisDok = new List<string>();
            if (!string.IsNullOrWhiteSpace(set.StalyOpisZawartosci))
                opisDok.Add(set.StalyOpisZawartosci);
            if (set.WstawiajNumerDokumentuDoOpisu)
                opisDok.Add(dokument.Numer);
            var opis = Laczenie.ZlaczStringi(opisDok," ; ");
            return opis;
        }

        /// <summary>
        /// Same pattern as GetOpis, but driven by the content-specific settings fields.
        /// </summary>
        private static string GetZawartosc(DokumentWfMag dokument, UstawieniaDokumentDoUslugaKurierska set)
        {
            List<string> zawartosc = new List<string>();
            if (!string.IsNullOrWhiteSpace(set.StalaZawartosc))
                zawartosc.Add(set.StalaZawartosc);
            if(set.WstawiajNumerDokumentuDoZawartosci)
                zawartosc.Add(dokument.Numer);
            var wynik = Laczenie.ZlaczStringi(zawartosc, " ; ");
            return wynik;
        }
    }
}
