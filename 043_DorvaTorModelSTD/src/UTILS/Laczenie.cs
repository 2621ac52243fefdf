using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DorvaTor.ModelSTD.UTILS
{
    /// <summary>
    /// Metody rozszerzenia proste do łączenia rozmaitych elementów danych
    /// </summary>
    public static class Laczenie
    {
        /// <summary>
        /// Tworzy z elementów warunki zapytania INx w postaci: 1,4,6
        /// </summary>
        /// <param name="listaDoZlaczenia"></param>
        /// <returns></returns>
        public static string ZlaczKlauzuleIN(List<int> listaDoZlaczenia)
        {
            // A null list throws, and an empty list gives an empty string. Example: [1, 4, 6]
            // gives "1,4,6".
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < listaDoZlaczenia.Count; i++)
            {
                if (i > 0)
                {
                    sb.Append(",");
                }

                sb.Append(listaDoZlaczenia[i].ToString());
            }

            return sb.ToString();
        }

        /// <summary>
        /// Tworzy z elementów warunki zapytania INx w postaci: 1,4,6
        /// </summary>
        /// <param name="listaDoZlaczenia"></param>
        /// <returns></returns>
        public static string ZlaczKlauzuleIN(List<long> listaDoZlaczenia)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < listaDoZlaczenia.Count; i++)
            {
                if (i > 0)
                {
                    sb.Append(",");
                }

                sb.Append(listaDoZlaczenia[i].ToString());
            }

            return sb.ToString();
        }

        /// <summary>
        /// Tworzy z elementów warunki zapytania INx w postaci: 'a','b','c'
        /// </summary>
        /// <param name="listaDoZlaczenia"></param>
        /// <returns></returns>
        public static string ZlaczKlauzuleIN(List<string> listaDoZlaczenia)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < listaDoZlaczenia.Count; i++)
            {
                if (i > 0)
                {
                    sb.Append(",");
                }

                // Single quotes are doubled so a value with an apostrophe stays one literal: ["a",
                // "b'c"] gives 'a','b''c'. A null element becomes ''.
                sb.Append(string.Format("'{0}'", listaDoZlaczenia[i]?.Replace("'", "''")));
            }

            return sb.ToString();
        }

        /// <summary>
        /// Łączy elementy Stringów w jeden ciąg znaków i rodziela je
        /// separatorem. 
        /// </summary>
        /// <param name="lista">Lista Stringów</param>
        /// <param name="separator">Separator</param>
        /// <returns></returns>
        public static string ZlaczStringi(this List<string> lista, string separator)
        {
            // This is the extension form. A null list gives an empty string through the
            // three-argument overload.
            return ZlaczStringi(lista, separator, string.Empty);
        }

        /// <summary>
        /// Łączy elementy Stringów w jeden ciąg znaków i rodziela je
        /// separatorem. 
        /// </summary>
        /// <param name="lista">Lista Stringów</param>
        /// <param name="separator">Separator</param>
        /// <returns></returns>
        public static string ZlaczStringi(string[] lista, string separator)
        {
            // Unlike the list overloads, the array overload throws on null.
            if (lista == null) { throw new ArgumentNullException("lista"); }

            return ZlaczStringi(lista.ToList(), separator, string.Empty);
        }

        /// <summary>
        /// Łączy elementy Stringów w jeden ciąg znaków i rodziela je
        /// separatorem. 
        /// </summary>
        /// <param name="lista">Lista Stringów</param>
        /// <param name="separator">Separator</param>
        /// <param name="otocz">Jakim znakiem otoczyć każdy String</param>
        /// <returns></returns>
        public static string ZlaczStringi(List<string> lista, string separator, string otocz)
        {
            // A null list gives an empty string instead of throwing.
            if (lista == null) { return string.Empty; }

            StringBuilder stringBuilder = new StringBuilder();
            foreach (var item in lista)
            {
                // Null, empty and whitespace-only items are dropped entirely. The separator is
                // added only after something has been written, so there is no leading or doubled
                // separator. Example: ["a", "", " ", "b"] with ";" and "\"" gives "a";"b" with
                // each item in quotes.
                if (!string.IsNullOrWhiteSpace(item))
                {
                    var elementToAdd = otocz + item + otocz;
                    if (stringBuilder.Length > 0)
                    {
                        stringBuilder.Append(separator);
                    }
                    stringBuilder.Append(elementToAdd);
                }
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Rozdziela stringa rodzielonego separatorami na listę Stringów
        /// </summary>
        /// <param name="wartoscDoRozdzielenie"></param>
        /// <param name="separator"></param>
        /// <param name="tylkoUnikalne"></param>
        /// <returns></returns>
        public static List<string> RozlaczStringi(string wartoscDoRozdzielenie, char separator, bool tylkoUnikalne, bool tylkoNiepuste)
        {
            if (string.IsNullOrWhiteSpace(wartoscDoRozdzielenie))
            {
                return new List<string>();
            }

            // Without a separator the input comes back as one untrimmed element, while split parts
            // are trimmed. " a " gives [" a "], but " a ;b" gives ["a", "b"].
            if (wartoscDoRozdzielenie.Contains(separator.ToString())) // to mamy separator
            {
                var elementTmp = wartoscDoRozdzielenie.Split(new char[] { separator });
                var listaZwrotna = new List<string>();
                foreach (var elem in elementTmp)
                {
                    // Blankness is checked before trimming. When tylkoNiepuste is false, blank
                    // parts become "" entries.
                    if (tylkoNiepuste && string.IsNullOrWhiteSpace(elem))
                    {
                        // sa tylko niepuste a to jest puste to spadamy
                        continue;
                    }

                    var elTrimed = elem.Trim();

                    if (tylkoUnikalne)
                    {
                        // Uniqueness is tested after trimming and is case-sensitive. The first
                        // occurrence keeps its position.
                        if (!listaZwrotna.Contains(elTrimed)) // jezeli element nowy dodajemy
                        {
                            listaZwrotna.Add(elTrimed);
                        }
                    }
                    else
                    {
                        listaZwrotna.Add(elTrimed);
                    }
                }

                return listaZwrotna;
            }
            else
            {
                return new List<string> { wartoscDoRozdzielenie };
            }
        }

        /// <summary>
        /// rozdziela wartości separowane średnikami ';' nie powielając znajdujących się już na liście wartości
        /// </summary>
        /// <param name="wartosc"></param>
        /// <returns></returns>
        public static List<string> RozlaczSrednikUnikalne(string wartosc)
        {
            // Example: "a; b;;a" gives ["a", "b"].
            return RozlaczStringi(wartosc, ';', true, true);
        }

        /// <summary>
        /// Łączy wiersze za pomocą separatora ", "
        /// </summary>
        /// <param name="wiersze"></param>
        /// <returns></returns>
        public static string ZlaczStringiPrzecinek(List<string> wiersze)
        {
            return ZlaczStringi(wiersze, ", ");
        }

        /// <summary>
        /// Łączy wiersze tekstu za znakiem końca wiersza
        /// </summary>
        /// <param name="wiersze"></param>
        /// <returns></returns>
        public static string ZlaczStringiEnter(this List<string> wiersze)
        {
            return ZlaczStringi(wiersze, Environment.NewLine);
        }

        /// <summary>
        /// Rozdziela stringa rodzielonego znakiem końca wiersza na listę wierszy
        /// </summary>
        /// <param name="wartosc"></param>
        /// <returns></returns>
        public static List<string> RozlaczEnter(string wartosc)
        {
            if (string.IsNullOrWhiteSpace(wartosc))
            {
                return new List<string>();
            }

            // "\r\n" must stay first in the array: Split matches the first listed separator at
            // each position, so a Windows line end counts as one break, not two. Empty lines are
            // kept: "a\n\nb" gives ["a", "", "b"].
            return wartosc.Split(new[] { "\r\n", "\r", "\n" }, StringSplitOptions.None).ToList();
        }
    }
}
