/*
 * Builds an AdresPunktuSello (pickup point address) from one of two sources: the text of a note,
 * split into CRLF lines and read by position, or a shipping address whose name field carries the
 * point id. Both methods are static, share no state and fill a new object on each call. The note
 * parser accepts exactly 4 lines or at least 7. It returns null for blank text and throws
 * KomunikatException for any other line count.
 */
using DorvaTor.ModelSTD.WYJATKI;
using System.Linq;
using System.Text.RegularExpressions;

namespace DorvaTor.SELLO.MODEL
{
    public class AdresPunktuSelloKonwerter
    {

        // adres punktu przesłany w treści notatki
        public static AdresPunktuSello ZNotatki(string zawartoscNotatki)
        {
            if (string.IsNullOrWhiteSpace(zawartoscNotatki))
            {
                return null;
            }

            // Only "\r\n" separates lines, so a note that uses bare "\n" stays one line and
            // reaches the exception. Empty entries are kept, so blank lines count toward the line
            // total.
            var linie = zawartoscNotatki.Split(new[] { "\r\n" }, System.StringSplitOptions.None).ToList();
            // istnieją 2 formaty przesyłania danych punktów odbioru:
            // jeden czterowierszowy, drugi co najmniej siedmiowierszowy
            if (linie.Count >= 7)
            {
                var punkt = new AdresPunktuSello();
                var matchPunktNazwa = Regex.Match(linie[1], @"(?<=\().*?(?=\))"); // np.(PLATFORMA) - nawiasy wewnątrz nawiasu
                punkt.Id = matchPunktNazwa.Success ? matchPunktNazwa.Value : string.Empty;
                // Removing "(AB12)" and trimming leaves "Kiosk". With no match the Id is empty,
                // and only a literal "()" would be removed.
                punkt.Nazwa = linie[1]
                                .Replace("(" + punkt.Id + ")", string.Empty)
                                .Trim();
                punkt.Ulica = linie[2];

                var idKodu = @"(?<=^)[0-9]{2}-[0-9]{3}(?= )"; // kod pocztowy na początku linii, np. 00-000, po nim spacja

                var matchKodPocztowy = Regex.Match(linie[3], idKodu);
                if (matchKodPocztowy.Success == false)
                {
                    linie.RemoveAt(3);
                }
                // The first six characters are the postal code, and the city starts after the
                // separating space: "00-950 Warszawa" gives "00-950" and "Warszawa".
                punkt.KodPocztowy = linie[3].Substring(0, 6);

                punkt.Miasto = linie[3].Substring(7);
                punkt.KodKraju = linie[4];
                // Each label is removed wherever it occurs in the line, not only at the start.
                punkt.Telefon = linie[5].Replace("tel: ", string.Empty);
                punkt.Email = linie[6].Replace("e-mail: ", string.Empty);

                return punkt;
            }
            else if (linie.Count == 4)
            {
                var punkt = new AdresPunktuSello();
                var matchPunktNazwa = Regex.Match(linie[1], @"(?<=\().*?(?=\))"); // np.(PLATFORMA) - nawiasy wewnątrz nawiasu
                punkt.Id = matchPunktNazwa.Success ? matchPunktNazwa.Value : string.Empty;
                punkt.Nazwa = linie[1]
                                .Replace("(" + punkt.Id + ")", string.Empty)
                                .Trim();
                punkt.Ulica = linie[2];
                // The four-line format does no postal code check, so a line shorter than seven
                // characters throws here.
                punkt.KodPocztowy = linie[3].Substring(0, 6);
                punkt.Miasto = linie[3].Substring(7);
                // Missing fields are set to empty strings rather than null.
                punkt.KodKraju = string.Empty;
                punkt.Telefon = string.Empty;
                punkt.Email = string.Empty;

                return punkt;
            }
            throw new KomunikatException("Treść notatki nie ma 4 albo 7 linii i może nie być adresem punktu odbioru:" + System.Environment.NewLine + zawartoscNotatki);
        }

        // adres punktu przesłany w adresie wysyłki
        public static AdresPunktuSello ZAdresuWysylki(AdresSello adres, string nazuconyRegexIdPunktu)
        {
            AdresPunktuSello symulowanyAdresPunktu = new AdresPunktuSello();

            // A non-blank caller pattern replaces the default, and its whole match becomes the Id,
            // so it must match the id text only.
            var regex = string.IsNullOrWhiteSpace(nazuconyRegexIdPunktu) ? "(?<=\\().*?(?=\\))" : nazuconyRegexIdPunktu;

            var punktMatch = Regex.Match(adres.NazwiskoImie, regex); // np.(PLATFORMA) - nawiasy wewnątrz nawiasu
            if (punktMatch.Success)
            {
                symulowanyAdresPunktu.Id = punktMatch.Value;
            }
            else if (adres.NazwiskoImie.Contains("aczkomat "))
            {
                // Fallback: the id is the text after "aczkomat ", up to a line break, space, "("
                // or the end. For "... aczkomat AB01 (x)" the Id is "AB01".
                var regexPaczkomatu = "(?<=aczkomat ).*?(?=\\r|\\n|\\r\\n|$| |\\()";
                var paczkomatMatch = Regex.Match(adres.NazwiskoImie, regexPaczkomatu);
                if (paczkomatMatch.Success)
                {
                    symulowanyAdresPunktu.Id = paczkomatMatch.Value;
                }
            }

            symulowanyAdresPunktu.Nazwa = adres.NazwiskoImie;
            if (string.IsNullOrWhiteSpace(symulowanyAdresPunktu.Id) == false)
            {
                // Only " (Id)" with a leading space is removed. An id found by the fallback is
                // usually not in parentheses, so the name then stays whole.
                symulowanyAdresPunktu.Nazwa = symulowanyAdresPunktu.Nazwa.Replace(" (" + symulowanyAdresPunktu.Id + ")", string.Empty);
            }
            symulowanyAdresPunktu.Ulica = adres.Adres1;
            symulowanyAdresPunktu.KodPocztowy = adres.KodPocztowy;
            symulowanyAdresPunktu.Miasto = adres.Miasto;
            symulowanyAdresPunktu.Email = adres.Email;
            symulowanyAdresPunktu.Telefon = adres.Telefon;
            // Only the exact value "Polska" maps to "PL"; any other country gives an empty code.
            symulowanyAdresPunktu.KodKraju = adres.Panstwo == "Polska" ? "PL" : string.Empty;

            return symulowanyAdresPunktu;
        }
    }
}
