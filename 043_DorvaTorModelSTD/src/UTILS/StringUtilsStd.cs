using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace DorvaTor.ModelSTD.UTILS
{
    /// <summary>
    /// String helpers. Most of them return an empty string for null or blank input instead of
    /// throwing.
    /// </summary>
    public static class StringUtilsStd
    {
        /// <summary>
        /// Usuwa z tekstu wszystkie nie alfabetyczne i nie cyfrowe 
        /// znaki (okraca je ze spacji), oddzielając wyrazy spacjami
        /// </summary>
        /// <param name="input">Tekst przychodzący</param>
        /// <param name="zastepujZnakiSpacja">Spacja zamiast znakó specjalnych (jeżeli true to spacja, jeżeli false to usuniecie znaku bez spacji)</param>
        /// <returns></returns>
        public static string Standaryzuj(this string input, bool zastepujZnakiSpacja)
        {
            // Each special character is replaced by one space.
            return Standaryzuj(input, zastepujZnakiSpacja, ' ');
        }

        /// <summary>
        /// Usuwa spacje i znaki specjalne, 
        /// standaryzuje znaki narodowe na angielskie
        /// w wyniku wszystkie znaki zostają małymi 
        /// i nie ma spacji + innych znaków specjalnych 
        /// żadnych.
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string Standaryzuj(this string input)
        {
            // Special characters become spaces and then all spaces are dropped, so "Ala ma-kota"
            // gives "Alamakota". Letter case is left as is.
            return Standaryzuj(input, true).Replace(" ", string.Empty);
        }

        public static string Standaryzuj(this string input, bool zastepujZnakiSpecjalne, char zamiennikZnakuSpecjannego)
        {
            StringBuilder sb = new StringBuilder();

            if (!string.IsNullOrWhiteSpace(input))
            {
                #region odtworzenie liter bez ogonków

                // The two arrays are paired by index and must keep the same length and order. Only
                // lowercase Polish letters are mapped. Uppercase ones count as letters and pass
                // through unchanged.
                char[] poAngielsku = new char[] { 'ę', 'ó', 'ą', 'ś', 'ł', 'ż', 'ź', 'ć', 'ń' };
                char[] poPolsku = new char[] { 'e', 'o', 'a', 's', 'l', 'z', 'z', 'c', 'n' };

                #endregion

                var charsToTest = input.ToCharArray();

                foreach (var item in charsToTest)
                {
                    if (poAngielsku.Contains(item))
                    {
                        for (int i = 0; i < poAngielsku.Length; i++)
                        {
                            if (item == poAngielsku[i])
                            {
                                sb.Append(poPolsku[i]);
                                break;
                            }
                        }

                        continue;
                    }

                    // Every non-letter, non-digit character is handled one by one, including
                    // whitespace. "a, b" gives "a" plus two replacement characters plus "b". Null
                    // or blank input gives an empty string.
                    if (!char.IsLetterOrDigit(item))
                    {
                        if (zastepujZnakiSpecjalne)
                        {
                            sb.Append(zamiennikZnakuSpecjannego);
                        }
                    }
                    else
                    {
                        sb.Append(item);
                    }
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Wypisuje losowy string uwzględniający duże i małe
        /// litery oraz cyfry, mającą określoną długość
        /// </summary>
        /// <param name="length">Oczekiwana długość Stringa</param>
        /// <returns></returns>
        public static string RandomString(int length)
        {
            const string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
            // Draws from 36 characters, uppercase letters and digits, using the shared static
            // Random. Length 0 gives an empty string; a negative length throws from
            // Enumerable.Repeat.
            return new string(Enumerable.Repeat(chars, length).Select(s => s[StringUtilsStd.random.Next(s.Length)]).ToArray());
        }

        public static string KonwertujNaJednoliniowy(string wieloliniowy)
        {
            // CRLF is replaced first so a Windows line end becomes one space, not two. Lone CR and
            // LF follow.
            var jednoliniowy = (wieloliniowy != null ? wieloliniowy.Replace("\r\n", " ") : string.Empty);
            jednoliniowy = jednoliniowy.Contains("\r") ? jednoliniowy.Replace("\r", " ") : jednoliniowy;
            jednoliniowy = jednoliniowy.Contains("\n") ? jednoliniowy.Replace("\n", " ") : jednoliniowy;

            if (jednoliniowy.Contains("  ")) // usuwamy podwójne spacje
            {
                // This is a single pass that halves each run of spaces: four spaces give two.
                return jednoliniowy.Replace("  ", " ");
            }
            else
            {
                return jednoliniowy;
            }
        }

        /// <summary>
        /// Example: ("Polna", "5", "3") gives "Polna 5 m. 3". A null street with a number gives "
        /// 5".
        /// </summary>
        public static string GetUlicaZNumerem(this string ulica, string numerDomu, string numerLokalu)
        {
            var ulicaZNumerem = ulica;

            if (!string.IsNullOrWhiteSpace(numerDomu))
            {
                ulicaZNumerem = ulicaZNumerem + " " + numerDomu;
            }

            if (!string.IsNullOrWhiteSpace(numerLokalu))
            {
                ulicaZNumerem = ulicaZNumerem + " m. " + numerLokalu;
            }

            return ulicaZNumerem;
        }

        /// <summary>
        /// The text is encoded as ASCII, so every non-ASCII character becomes '?' before hashing.
        /// "ż" and "ź" therefore hash alike. Blank input gives an empty string, not a hash.
        /// </summary>
        public static string KonwertujNaMD5(string wprowadzoneHaslo)
        {
            if (string.IsNullOrWhiteSpace(wprowadzoneHaslo)) { return string.Empty; }

            MD5 md5Hash = MD5.Create();

            // Pobierz bajty hasła i skonwertuj na hash:
            byte[] sourceBytes = Encoding.ASCII.GetBytes(wprowadzoneHaslo);
            byte[] hash = md5Hash.ComputeHash(sourceBytes);

            // hash jest poprawny, ale jest bajtami, 
            // należy skonwertować na ciąg znaków do 
            // wykorzystania w zapytaniu SQL
            var hashString = new StringBuilder();
            for (int i = 0; i < hash.Length; i++)
            {
                // "X2" writes two uppercase hex digits per byte, 32 in total, so any stored value
                // compared with this must use the same case.
                hashString.Append(hash[i].ToString("X2"));
            }

            return hashString.ToString();
        }

        /// <summary>
        /// dzieki temu mozna przesylam tekst w bodym gdzie nie chcemy pliku
        /// </summary>
        /// <param name="plainText"></param>
        /// <returns></returns>
        public static string TextStringToBase64String(string plainText)
        {
            if (!string.IsNullOrEmpty(plainText))
            {
                var plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
                return Convert.ToBase64String(plainTextBytes);
            }

            return "";
        }

        public static string StringBase64ToTextString(string teskstWbase64)
        {
            if (!string.IsNullOrEmpty(teskstWbase64))
            {
                // Text that is not valid Base64 throws FormatException. Both directions use UTF-8.
                var decodedBody = Convert.FromBase64String(teskstWbase64);
                return System.Text.Encoding.UTF8.GetString(decodedBody);
            }

            return "";
        }

        /// <summary>
        /// Zwraca prawdziwy numer telefonu - bez żadnych spacji i znaków takich valrelio +, (, )
        /// Zwraca prawdziwy numer telefonu - wyciąga kierunkowy
        /// </summary>
        /// <param name="numerTelefonu"></param>
        /// <returns></returns>
        public static string OczyscTelefon(this string numerTelefonu)
        {
            if (!string.IsNullOrWhiteSpace(numerTelefonu))
            {
                // "+48" is cut here only when it opens the text, before spaces and separators are
                // removed.
                if (numerTelefonu.Length > 3)
                {
                    if (numerTelefonu.Substring(0, 3) == "+48")
                    {
                        numerTelefonu = numerTelefonu.Substring(3);
                    }
                }

                // Only spaces, '-', '+', '(' and ')' are removed; dots, letters and other
                // characters stay.
                if (numerTelefonu.Contains(" "))
                {
                    numerTelefonu = numerTelefonu.Replace(" ", "");
                }

                if (numerTelefonu.Contains("-"))
                {
                    numerTelefonu = numerTelefonu.Replace("-", "");
                }

                if (numerTelefonu.Contains("+"))
                {
                    numerTelefonu = numerTelefonu.Replace("+", "");
                }

                if (numerTelefonu.Contains("("))
                {
                    numerTelefonu = numerTelefonu.Replace("(", "");
                }

                if (numerTelefonu.Contains(")"))
                {
                    numerTelefonu = numerTelefonu.Replace(")", "");
                }

                // usuwamy inne zbytki z numeru telefonu:
                if (numerTelefonu.Length == 13)
                {
                    // wyciąamy kierunkowy

                    if (numerTelefonu.Substring(0, 4) == "0048")
                    {
                        // A 13-character number starting with 0048 keeps the last nine:
                        // "0048600100200" gives "600100200".
                        numerTelefonu = numerTelefonu.Substring(4);
                    }
                }
                else if (numerTelefonu.Length >= 12)
                {
                    if (numerTelefonu.Substring(0, 3) == "+48")
                    {
                        numerTelefonu = numerTelefonu.Substring(3);
                    }

                    if (numerTelefonu.Substring(0, 3) == "048")
                    {
                        // A 12-character number with leading 048: "048600100200" gives
                        // "600100200".
                        numerTelefonu = numerTelefonu.Substring(3);
                    }
                }
                else if (numerTelefonu.Length >= 11)
                {
                    if (numerTelefonu.Substring(0, 2) == "48")
                    {
                        // An 11-character number with leading 48: "48600100200" gives "600100200".
                        numerTelefonu = numerTelefonu.Substring(2);
                    }
                }
                else if (numerTelefonu.Length > 9)
                {
                    if (numerTelefonu.Substring(0, 1) == "0")
                    {
                        // A 10-character number with a leading zero loses it: "0600100200" gives
                        // "600100200".
                        numerTelefonu = numerTelefonu.Substring(1);
                    }
                }
                return numerTelefonu;
            }
            return string.Empty;
        }

        /// <summary>
        /// Próbuje uporządkować formatowanie XMLa wprowadzonego w danej wartości
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        public static string FormatujXml(string xml)
        {
            try
            {
                // XDocument.ToString indents elements and omits the XML declaration. Any parse
                // failure, including null input, returns the input unchanged.
                return System.Xml.Linq.XDocument.Parse(xml).ToString();
            }
            catch (Exception)
            {
                return xml;
            }
        }

        public static string UsunSpacje(string tekst)
        {
            if (string.IsNullOrWhiteSpace(tekst))
            {
                return string.Empty;
            }

            // Only ordinary spaces are removed; tabs and line breaks stay.
            return tekst.Replace(" ", "");
        }

        public static string Przytnij(this string tekst, int dlugosc)
        {
            if (string.IsNullOrEmpty(tekst))
            {
                return string.Empty;
            }
            else
            {
                // A negative dlugosc makes Substring throw for any non-empty text.
                if (tekst.Length > dlugosc)
                {
                    return tekst.Substring(0, dlugosc);
                }
                else
                {
                    return tekst;
                }
            }
        }

        public static string PrzytnijZInformacja(string tekst, int maksymalnaDlugosc)
        {
            if (string.IsNullOrEmpty(tekst))
            {
                return string.Empty;
            }
            else
            {
                if (tekst.Length > maksymalnaDlugosc)
                {
                    var wypelnienie = "... <wycieto>";
                    // Keeps maksymalnaDlugosc minus 30 characters and appends the 13-character
                    // marker: a limit of 100 gives 70 + 13 = 83 characters. With a limit under 30,
                    // longer text throws.
                    return tekst.Substring(0, maksymalnaDlugosc - 30) + wypelnienie;
                }
                else
                {
                    return tekst;
                }
            }
        }

        public static string UsunPolskieZnaki(string tekstZPolskimiZnakami)
        {
            string retVal = string.Empty;
            // Null or blank input gives an empty string. Otherwise only the 18 Polish letters are
            // mapped, and the length is unchanged.
            if ((tekstZPolskimiZnakami != null) && (!string.IsNullOrWhiteSpace(tekstZPolskimiZnakami)))
            {
                char[] plChars = tekstZPolskimiZnakami.ToCharArray();

                for (int charsIterator = 0; charsIterator < plChars.Length; charsIterator++)
                {
                    switch (plChars[charsIterator])
                    {
                        case 'ą':
                            {
                                plChars[charsIterator] = 'a';
                                break;
                            }
                        case 'ć':
                            {
                                plChars[charsIterator] = 'c';
                                break;
                            }
                        case 'ę':
                            {
                                plChars[charsIterator] = 'e';
                                break;
                            }
                        case 'ó':
                            {
                                plChars[charsIterator] = 'o';
                                break;
                            }
                        case 'ł':
                            {
                                plChars[charsIterator] = 'l';
                                break;
                            }
                        case 'ń':
                            {
                                plChars[charsIterator] = 'n';
                                break;
                            }
                        case 'ź':
                            {
                                plChars[charsIterator] = 'z';
                                break;
                            }
                        case 'ż':
                            {
                                plChars[charsIterator] = 'z';
                                break;
                            }
                        case 'ś':
                            {
                                plChars[charsIterator] = 's';
                                break;
                            }
                        case 'Ą':
                            {
                                plChars[charsIterator] = 'A';
                                break;
                            }
                        case 'Ć':
                            {
                                plChars[charsIterator] = 'C';
                                break;
                            }
                        case 'Ę':
                            {
                                plChars[charsIterator] = 'E';
                                break;
                            }
                        case 'Ó':
                            {
                                plChars[charsIterator] = 'O';
                                break;
                            }
                        case 'Ł':
                            {
                                plChars[charsIterator] = 'L';
                                break;
                            }
                        case 'Ń':
                            {
                                plChars[charsIterator] = 'N';
                                break;
                            }
                        case 'Ź':
                            {
                                plChars[charsIterator] = 'Z';
                                break;
                            }
                        case 'Ż':
                            {
                                plChars[charsIterator] = 'Z';
                                break;
                            }
                        case 'Ś':
                            {
                                plChars[charsIterator] = 'S';
                                break;
                            }
                    }

                } // foreach charsach, które zostały przekazane w parametrze

                retVal = new string(plChars);

            } // jeżeli jest tekst w ogóle

            return retVal;
        }

        public static string CombineUrl(string baseUrl, string sufiks)
        {
            // A blank base returns sufiks untouched, leading slash included.
            if (string.IsNullOrWhiteSpace(baseUrl)) { return sufiks; }
            // na końcu bez znaku...
            if (string.IsNullOrWhiteSpace(sufiks)) { return baseUrl; }

            // All trailing and leading slashes and backslashes are dropped, so exactly one '/'
            // joins the parts: "a/b/" and "/c" give "a/b/c".
            baseUrl = baseUrl.TrimEnd('/', '\\');
            sufiks = sufiks.TrimStart('/', '\\');

            return string.Format("{0}/{1}", baseUrl, sufiks);
        }

        public static string StandaryzujGuid(string guid)
        {
            if (string.IsNullOrWhiteSpace(guid))
            {
                return string.Empty;
            }

            Guid validGuid = new Guid();

            try
            {
                validGuid = new Guid(guid);
            }
            catch (Exception ex)
            {
                // Invalid input throws InvalidOperationException, not FormatException.
                throw new InvalidOperationException($"GUID {guid} jest nieprawidłowe", ex);
            }

            // "N" gives 32 lowercase hex digits with no hyphens or braces, so every accepted GUID
            // notation maps to the same text.
            return validGuid.ToString("N");
        }

        public static List<string> OdczytajPasujaceDoWyrazenia(string wartosc, string wyrazenieRegEx)
        {
            List<string> dopasowania = new List<string>();

            // The pattern is compiled on every call. A null wartosc throws.
            Regex regExp = new Regex(wyrazenieRegEx);
            var matches = regExp.Matches(wartosc);

            foreach (Match match in matches)
            {
                dopasowania.Add(match.Value);
            }

            // Duplicates are dropped case-sensitively, in first-match order.
            return dopasowania.Distinct().ToList();
        }

        public static bool CzyGuidJestPoprawny(string guid)
        {
            if (string.IsNullOrWhiteSpace(guid))
            {
                return false;
            }

            var potwierdzenie = new Guid();

            return Guid.TryParse(guid, out potwierdzenie);
        }

        public static bool Porownaj(List<string> teksty)
        {
            // Returns true when all items are equal, and also for an empty list. A null list
            // throws.
            foreach (var tekst in teksty)
            {
                foreach (var innyTekst in teksty)
                {
                    if (innyTekst != tekst)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Zwraca wszystko przed znakiem końcowym gdy go nie znajdzie zwraca cały tekst
        /// </summary>
        /// <param name="tekstZrodlowy">Tekst przeszukiany</param>
        /// <param name="znakKoncowy">Szukany znak terminujący</param>
        /// <returns></returns>
        public static string ZwrocDoZnakuAlboCaly(this string tekstZrodlowy, string znakKoncowy)
        {
            if (string.IsNullOrWhiteSpace(tekstZrodlowy)) { return tekstZrodlowy; }

            if (!tekstZrodlowy.Contains(znakKoncowy))
            {
                return tekstZrodlowy;
            }

            var miejsceZnaku = tekstZrodlowy.IndexOf(znakKoncowy);
            // A mark at index 0 returns the whole text, not an empty one: ":30" gives ":30", while
            // "12:30" gives "12". The result is not trimmed.
            if (miejsceZnaku > 0 && miejsceZnaku < tekstZrodlowy.Length) // jeżeli znak jest na początku tekstu to nie ma nic do zwrócenia, valrelio jest na końcu to po prostu cały tekst
            {
                return tekstZrodlowy.Substring(0, miejsceZnaku);
            }
            else
            {
                return tekstZrodlowy; // Bez pomysłów - zwracam co mam
            }
        }

        /// <summary>
        /// The text before the first of the given characters, trimmed; the whole text when none of
        /// them occurs. E.g. "00-950 Warszawa".ZwrocDoZnaku(" _") gives "00-950".
        /// </summary>
        public static string ZwrocDoZnaku(this string tekstZrodlowy, string znaki)
        {
            // An empty or null mark set returns the input untrimmed, unlike the not-found path,
            // which trims.
            if (string.IsNullOrEmpty(tekstZrodlowy) || string.IsNullOrEmpty(znaki)) { return tekstZrodlowy; }

            var miejsceZnaku = tekstZrodlowy.IndexOfAny(znaki.ToCharArray());
            if (miejsceZnaku < 0)
            {
                return tekstZrodlowy.Trim();
            }

            return tekstZrodlowy.Substring(0, miejsceZnaku).Trim();
        }

        /// <summary>
        /// The text after the first occurrence of the given mark, trimmed; an empty text when the
        /// mark does not occur. E.g. "00-950 Warszawa".ZwrocPoZnaku(" ") gives "Warszawa".
        /// </summary>
        public static string ZwrocPoZnaku(this string tekstZrodlowy, string znakPoczatkowy)
        {
            if (string.IsNullOrEmpty(tekstZrodlowy) || string.IsNullOrEmpty(znakPoczatkowy)) { return string.Empty; }

            // The comparison is ordinal, and a mark at index 0 still counts, unlike the AlboCaly
            // variants.
            var miejsceZnaku = tekstZrodlowy.IndexOf(znakPoczatkowy, StringComparison.Ordinal);
            if (miejsceZnaku < 0)
            {
                return string.Empty;
            }

            return tekstZrodlowy.Substring(miejsceZnaku + znakPoczatkowy.Length).Trim();
        }

        /// <summary>
        /// Zwraca wszystko po znaku początkowym gdy go nie znajdzie zwraca cały tekst
        /// </summary>
        /// <param name="tekstZrodlowy">Tekst przeszukiany</param>
        /// <param name="znakPoczatkowy">Szukany znak początkowy</param>
        /// <returns></returns>
        public static string ZwrocPoZnakuAlboCaly(this string tekstZrodlowy, string znakPoczatkowy)
        {
            if (string.IsNullOrWhiteSpace(tekstZrodlowy)) { return tekstZrodlowy; }

            if (!tekstZrodlowy.Contains(znakPoczatkowy))
            {
                return tekstZrodlowy;
            }

            var miejsceZnaku = tekstZrodlowy.IndexOf(znakPoczatkowy);
            // "12:30" gives "30". A mark at index 0 returns the whole text trimmed. When the mark
            // is missing, the text is returned untrimmed.
            if (miejsceZnaku > 0 && miejsceZnaku < tekstZrodlowy.Length) // jeżeli znak jest na początku tekstu to nie ma nic do zwrócenia, valrelio jest na końcu to po prostu cały tekst
            {
                return tekstZrodlowy.Substring(miejsceZnaku + znakPoczatkowy.Length, tekstZrodlowy.Length - miejsceZnaku - znakPoczatkowy.Length).Trim();
            }
            else
            {
                return tekstZrodlowy.Trim(); // Bez pomysłów - zwracam co mam
            }
        }

        public static string ZwrocPoZnakuAlboPusty(string tekstZrodlowy, string znakPoczatkowy)
        {
            if (string.IsNullOrWhiteSpace(tekstZrodlowy)) { return string.Empty; }

            if (!tekstZrodlowy.Contains(znakPoczatkowy))
            {
                return string.Empty;
            }

            var miejsceZnaku = tekstZrodlowy.IndexOf(znakPoczatkowy);
            // A mark at index 0 gives an empty string.
            if (miejsceZnaku > 0 && miejsceZnaku < tekstZrodlowy.Length) // jeżeli znak jest na początku tekstu to nie ma nic do zwrócenia, valrelio jest na końcu to po prostu cały tekst
            {
                return tekstZrodlowy.Substring(miejsceZnaku + znakPoczatkowy.Length, tekstZrodlowy.Length - miejsceZnaku - znakPoczatkowy.Length).Trim();
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Zwraca wszystko po znaku początkowym i spacja zanim NIE zwraca znaku końcowego 
        /// gdy go nie znajdzie zwraca cały tekst od znaku początkowego
        /// </summary>
        /// <param name="tekstZrodlowy">Sekwencja wyraowa, ktorą przeszukujemy</param>
        /// <param name="znakPoczatkowy">Znak w sekwencji wyrazowej, od którego zaczynać szukać</param>
        /// <param name="znakKoncowy">Znak w sekwencji wyrazowej, do którego szukamy</param>
        /// <returns></returns>
        public static string ZwrocMiedzyZnakamiAlboPo(string tekstZrodlowy, string znakPoczatkowy, string znakKoncowy)
        {
            if (string.IsNullOrWhiteSpace(tekstZrodlowy)) { return tekstZrodlowy; }

            // This test runs before the argument checks: an empty znakPoczatkowy passes it and
            // then throws ArgumentException. A mark at index 0 returns the whole text untrimmed.
            if (!tekstZrodlowy.Contains(znakPoczatkowy))
            {
                return tekstZrodlowy;
            }

            if (string.IsNullOrEmpty(znakPoczatkowy)) { throw new ArgumentException("Należy podać znak początkowy wyszukiwania", "znakPoczatkowy"); }
            if (string.IsNullOrEmpty(znakKoncowy)) { throw new ArgumentException("Należy podać znak końcowy wyszukiwania", "znakKoncowy"); }

            var miejsceZnaku = tekstZrodlowy.IndexOf(znakPoczatkowy, StringComparison.InvariantCulture);
            if (miejsceZnaku > 0 && miejsceZnaku < tekstZrodlowy.Length) // jeżeli znak jest na początku tekstu to nie ma nic do zwrócenia, valrelio jest na końcu to po prostu cały tekst
            {
                var tekstOdZnaku = tekstZrodlowy.Substring(miejsceZnaku + znakPoczatkowy.Length);

                var miejsceKoncaWyrazu = tekstOdZnaku.IndexOf(znakKoncowy, StringComparison.InvariantCulture);
                if (miejsceKoncaWyrazu >= 0 && miejsceKoncaWyrazu < tekstOdZnaku.Length)
                {
                    // "a[b]c" with "[" and "]" gives "b"; "a[b" gives "b".
                    return tekstOdZnaku.Substring(0, miejsceKoncaWyrazu).Trim();
                }

                // jeżeli nie to od początkowego do końca zwracamy - wyrzucając o uncje białego znaku na końcu odczytu - trim
                return tekstOdZnaku.Trim();


            }
            else
            {
                return tekstZrodlowy; // Bez pomysłów - zwracam co mam
            }
        }

        public static string ZwrocMiedzyTekstami(string tekstZrodlowy, string tekstPrzed, string tekstPo)
        {

            if (string.IsNullOrEmpty(tekstPrzed)) { throw new ArgumentException("Należy podać znak początkowy wyszukiwania", "tekstPrzed"); }
            if (string.IsNullOrEmpty(tekstPo)) { throw new ArgumentException("Należy podać znak końcowy wyszukiwania", "tekstPo"); }

            if (string.IsNullOrWhiteSpace(tekstZrodlowy)) { return string.Empty; }

            // popsaródku
            if (!tekstZrodlowy.Contains(tekstPrzed) || !tekstZrodlowy.Contains(tekstPo))
            {
                return string.Empty;
            }

            // The lookarounds keep both markers out of the match, and the lazy .*? stops at the
            // first tekstPo after tekstPrzed. '.' does not cross line breaks, so a span over a
            // newline gives an empty string. "x<a>y" with "<" and ">" gives "a".
            var regex = "(?<=" + Regex.Escape(tekstPrzed) + ").*?(?=" + Regex.Escape(tekstPo) + ")";
            Match match = Regex.Match(tekstZrodlowy, regex);

            if (match.Success)
            {
                return match.Value;
            }

            return string.Empty;
        }

        /// <summary>
        /// Dzieli listę na grupy o ograniczonej wielkości
        /// </summary>
        /// <param name="calosc">Wszystko co zostało przekazane, co trzeba wysłać listami o sztywnej wielkosci parametrów</param>
        /// <param name="maxWGrupie">Maksimum na grupę umieszczoną w nowej liście</param>
        /// <returns></returns>
        public static List<GrupaIdentyfikatorowString> PodzielNaGrupy(List<string> calosc, int maxWGrupie = 1500)
        {
            // Null or empty input gives an empty list.
            if ((calosc == null) || (!calosc.Any()))
            {
                return new List<GrupaIdentyfikatorowString>();
            }

            // Working on a copy leaves the caller's list intact while items are removed from the
            // front.
            List<string> doWyslania = calosc.GetRange(0, calosc.Count);
            List<GrupaIdentyfikatorowString> dzielonaGrupa = new List<GrupaIdentyfikatorowString>();

            // A maxWGrupie of 0 makes the decimal division throw DivideByZeroException.
            decimal przelicznikLiczbyGrup = ZaokraglanieStd.WGoreDoCalkowitej((((decimal)doWyslania.Count) / ((decimal)maxWGrupie)));

            // Each pass takes up to maxWGrupie items from the front: 3200 items with 1500 per
            // group give three passes of 1500, 1500 and 200.
            for (int i = 0; i < przelicznikLiczbyGrup; i++)
            {
                if (doWyslania.Count >= maxWGrupie)
                {
                    var grupaZapytan = doWyslania.GetRange(0, maxWGrupie);
                    doWyslania.RemoveRange(0, maxWGrupie);
                    dzielonaGrupa.Add(new GrupaIdentyfikatorowString(grupaZapytan));
                }
                else if (doWyslania.Count < maxWGrupie)
                {
                    var grupaZapytan = doWyslania.GetRange(0, doWyslania.Count);
                    doWyslania.RemoveRange(0, doWyslania.Count);
                    dzielonaGrupa.Add(new GrupaIdentyfikatorowString(grupaZapytan));
                }
                else
                {
                    throw new InvalidOperationException($"Niepoprawny przelicznik liczby grup: {przelicznikLiczbyGrup}, liczba do podzielenia: {calosc.Count}, max w grupie: {maxWGrupie}");
                }
            }

            return dzielonaGrupa;
        }

        /// <summary>
        /// Formatuje liczbę z dwoma miejscami po przecinku i usuwa końcowe zera
        /// </summary>
        /// <param name="liczba"></param>
        /// <returns></returns>
        public static string PrzygotujWartoscBezer(decimal liczba)
        {
            // "0.00" rounds to two places, and the decimal mark comes from the current culture.
            // 12.5 gives "12.5" and 12 gives "12", with the mark trimmed after the zeros.
            if (liczba % 1 != 0)
            {
                return string.Format("{0:0.00}", liczba).TrimEnd('0');
            }
            else
            {
                return string.Format("{0:0.00}", liczba).TrimEnd('0').TrimEnd(',').TrimEnd('.');
            }
        }

        public static string ZamienParametry(Dictionary<string, string> parametry, string tekst)
        {
            if (string.IsNullOrWhiteSpace(tekst))
            {
                return tekst;
            }

            // Replacements run one after another in the dictionary's enumeration order, so a value
            // that contains a later key is replaced again. A null dictionary throws.
            foreach (var p in parametry)
            {
                if (tekst.Contains(p.Key))
                {
                    tekst = tekst.Replace(p.Key, p.Value);
                }
            }

            return tekst;
        }

        /// <summary>
        /// Wyciąga z Stringa składającego się z HH:mm godzinę
        /// </summary>
        /// <param name="godzinaHHmm">Tabela wejściowa</param>
        /// <returns></returns>
        public static int WezGodzine(this string godzinaHHmm)
        {
            // "9:05" gives 9; "9" with no colon gives 9. ":30" keeps the colon, fails to parse and
            // throws. Values over 23 are not rejected here.
            string godzina = StringUtilsStd.ZwrocDoZnakuAlboCaly(godzinaHHmm, ":");
            int godzinaInt = 0;

            if (!int.TryParse(godzina, out godzinaInt))
            {
                throw new Exception("Nieprawidłowa wartość pola z godziną: '" + godzina + "' w '" + godzinaHHmm + "'");
            }
            return godzinaInt;
        }

        /// <summary>
        /// Wyciąga z Stringa składającego się z HH:mm minut
        /// </summary>
        /// <param name="godzinaHHmm">Tabela wejściowa</param>
        /// <returns></returns>
        public static int WezMinuty(this string godzinaHHmm)
        {
            // No colon means 0 minutes; "9:05" gives 5. Null input throws.
            if (!godzinaHHmm.Contains(":")) { return 0; }

            string minuty = StringUtilsStd.ZwrocPoZnakuAlboCaly(godzinaHHmm, ":");
            int minutyInt = 0;

            if (!int.TryParse(minuty, out minutyInt))
            {
                throw new Exception(string.Format("Nieprawidłowa wartość pola z godziną: '{0}' w '{1}'", minuty, godzinaHHmm));
            }
            return minutyInt;
        }

        /// <summary>
        /// Konwersja liczby do kwoty (0.00) – zamiana kropki na przecinek.
        /// </summary>
        /// <param name="kwota"></param>
        /// <returns></returns>
        public static string KonwertujNaKwotePl(decimal kwota)
        {
            // false turns off user overrides, so the separators are always pl-PL's, whatever the
            // machine's settings.
            System.Globalization.CultureInfo cult = new System.Globalization.CultureInfo("pl-PL", false);

            // Shows at least two and at most four fraction digits with a comma as the decimal
            // mark; 12.5 ends in "12,50".
            return kwota.ToString("# ### ##0.00##", cult);
        }

        /// <summary>
        /// One instance is shared by every RandomString call.
        /// </summary>
        private static Random random = new Random();
        /// <summary>
        /// Zwraca nazwę bez spacji i ukośnika zmieniając je na znak _
        /// </summary>
        /// <param name="tekstZrodlowy"></param>
        /// <returns></returns>
        public static string ZamienSpecjalneISpacjeNaPodloge(string tekstZrodlowy)
        {
            // Only spaces and forward slashes become '_'; backslashes stay. Null input throws.
            return tekstZrodlowy.Replace(" ", "_").Replace("/", "_");
        }
    }
}
