/*
 * Turns an attribute text into packaging conversion records for one product, each pairing a
 * barcode with how many base units it holds. Two formats are read: a semicolon-separated list of
 * barcode=quantity entries, or a single number applied to every additional barcode. Both methods
 * return an empty list when the text or the barcode list is empty, and throw
 * InvalidOperationException when the text cannot be parsed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.KOMPLETACJA;

namespace DorvaTor.SUBIEKT_GT.MODEL.KOMPLETACJA
{
    // Serwis odczytujący przeliczniki opakowań zbiorczych z wartości atrybutu towaru
    public class OdczytaniePrzelicznikowService
    {
        /// <summary>
        /// Parses text such as "590111=12;590222=24". An entry whose barcode is not among
        /// dodatkoweKodyKreskowe is dropped without error, but one malformed entry makes the whole
        /// call throw, even if the other entries are valid.
        /// </summary>
        public List<PrzelicznikOpakowaniaZbiorczego> OdczytajWieleWartosci(string wartosc, int idTowaru, string JmPodstawowa, List<string> dodatkoweKodyKreskowe)
        {
            if (string.IsNullOrEmpty(wartosc))
            {
                return new List<PrzelicznikOpakowaniaZbiorczego>();
            }

            if (dodatkoweKodyKreskowe == null || !dodatkoweKodyKreskowe.Any())
            {
                return new List<PrzelicznikOpakowaniaZbiorczego>();
            }

            var podzielonePrzeliczniki = wartosc.Split(';');
            if (podzielonePrzeliczniki == null || podzielonePrzeliczniki.Length == 0)
            {
                return new List<PrzelicznikOpakowaniaZbiorczego>();
            }

            var rezultat = new List<PrzelicznikOpakowaniaZbiorczego>();

            foreach (var przelicznik in podzielonePrzeliczniki)
            {
                // Empty pieces left by a trailing or doubled semicolon, as in "A=1;;B=2;", are
                // skipped. A piece of only spaces is not empty, so after trimming it fails the
                // two-part check below.
                if (string.IsNullOrEmpty(przelicznik))
                {
                    continue;
                }

                // The whole entry and the barcode are trimmed, and the quantity parse allows
                // surrounding spaces, so "590111 = 12" gives barcode "590111".
                var przelicznikPodzielony = przelicznik.Trim().Split('=');

                // An entry with no '=' or with more than one, such as "A=1=2", does not split into
                // exactly two parts and is rejected.
                if (przelicznikPodzielony.Length != 2)
                {
                    throw new InvalidOperationException(
                        $"Nieprawidłowa konstrukcja przelicznika na jednostkę podstawową '{przelicznik}' - brak dwóch elementów przy znaku równości. Cała wartość: '{wartosc}'");
                }

                //W wartosci przelicznika mamy po lewej stronie odnosnik kodu a po prawej ilosc przeliczeniowa
                var poprawna = decimal.TryParse(przelicznikPodzielony[1], out var rezultatPrzelicznika);
                // The parse uses the current culture, so which decimal separator is accepted
                // depends on the machine's settings. Zero and negative quantities are accepted.
                if (!poprawna)
                {
                    throw new InvalidOperationException(
                        $"Nie udało się odczytać ilości w jednostkach podstawowych z wartości: {przelicznik}");
                }

                var dane = new PrzelicznikOpakowaniaZbiorczego()
                {
                    KodKreskowy = przelicznikPodzielony[0].Trim(),
                    IloscPodstawowejJm = rezultatPrzelicznika,
                    IdTowaru = idTowaru,
                    JmPodstawowa = JmPodstawowa
                };

                //Dodajemy tylko te opakowania zbiorcze których kod jest wśród dodatkowych kodów kreskowych towaru
                if (dodatkoweKodyKreskowe.Contains(dane.KodKreskowy))
                {
                    // Contains uses ordinal, case-sensitive equality, so a barcode differing only
                    // in letter case is not matched. Two entries for the same barcode are both
                    // added.
                    rezultat.Add(dane);
                }
            }

            return rezultat;
        }

        /// <summary>
        /// Reads the whole value as one quantity and creates one record per additional barcode, all
        /// with that quantity. For example, "6" with barcodes A and B gives A→6 and B→6, and a
        /// duplicated barcode in the list gives duplicate records.
        /// </summary>
        public List<PrzelicznikOpakowaniaZbiorczego> OdczytajJednaWartosc(string wartosc, int idTowaru, string JmPodstawowa, List<string> dodatkoweKodyKreskowe)
        {
            if (string.IsNullOrEmpty(wartosc))
            {
                return new List<PrzelicznikOpakowaniaZbiorczego>();
            }

            if (dodatkoweKodyKreskowe == null || !dodatkoweKodyKreskowe.Any())
            {
                return new List<PrzelicznikOpakowaniaZbiorczego>();
            }

            var rezultat = new List<PrzelicznikOpakowaniaZbiorczego>();
            // The value is parsed once, before the loop, so a non-numeric value throws before any
            // record is built.
            var poprawna = decimal.TryParse(wartosc, out var rezultatZWartosci);
            if (!poprawna)
            {
                throw new InvalidOperationException(
                    $"Nie udało się wyznaczyć przelicznika dla opakowania zbiorczego dla towaru {idTowaru}. Nieprawidłowa wartość '{wartosc}'. Nie można skonwertować na liczbę w podstawowej jednostce miary");
            }

            foreach (var dodatkowyKodKreskowy in dodatkoweKodyKreskowe)
            {
                var nowePO = new PrzelicznikOpakowaniaZbiorczego();
                nowePO.IdTowaru = idTowaru;
                nowePO.JmPodstawowa = JmPodstawowa;
                nowePO.KodKreskowy = dodatkowyKodKreskowy;
                nowePO.IloscPodstawowejJm = rezultatZWartosci;
                rezultat.Add(nowePO);
            }

            return rezultat;
        }
    }
}
