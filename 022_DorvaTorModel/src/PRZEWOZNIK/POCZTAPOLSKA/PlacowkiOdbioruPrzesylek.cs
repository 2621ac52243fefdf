/*
 * Holds the list of pickup post offices and searches it in memory by id, by name with postal code,
 * or by several free-text terms. Odczytaj and Zapisz use one file name and MiejsceZapisu.Glowny,
 * so a saved set is what the next read returns. Text searches match against each entry's
 * OpisWielkimi, so they depend on that string having been built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    public class PlacowkiOdbioruPrzesylek
    {
        public const string NAZWA_PLIKU = "placowki_odbioru_poczty.xml";

        public PlacowkiOdbioruPrzesylek()
        {
            this.Placowki = new List<PlacowkaOdbioruPrzesylkiPoczty>();
        }

        public List<PlacowkaOdbioruPrzesylkiPoczty> Placowki { get; set; }

        [Obsolete("Przenieś się na korzystanie z bazy")]
        public static PlacowkiOdbioruPrzesylek Odczytaj()
        {
            // A null from deserialization becomes an empty set, so callers get an instance instead
            // of null.
            var dane = Serializacja.DeSerializeObject<PlacowkiOdbioruPrzesylek>(PlacowkiOdbioruPrzesylek.NAZWA_PLIKU, MiejsceZapisu.Glowny);
            if (dane == null)
            {
                return new PlacowkiOdbioruPrzesylek();
            }
            return dane;
        }

        /// <summary>
        /// Writes the set to the same file that Odczytaj reads.
        /// </summary>
        public void Zapisz()
        {
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Glowny);
        }

        public PlacowkaOdbioruPrzesylkiPoczty Znajdz(int idUrzedu)
        {
            // Returns the first entry with that id, or null when none matches.
            return this.Placowki.Where(p => p.Placowka.id == idUrzedu).FirstOrDefault();
        }

        public List<PlacowkaOdbioruPrzesylkiPoczty> Znajdz(string nazwa, string kodPocztowy)
        {
            // Dashes are dropped so "00-950" matches a stored "00950"; the code must match
            // exactly, while the name only has to occur anywhere in the uppercase description.
            kodPocztowy = kodPocztowy.Replace("-", "");
            return this.Placowki.Where((PlacowkaOdbioruPrzesylkiPoczty x) => x.OpisWielkimi.Contains(nazwa.ToUpper()) && x.Placowka.kodPocztowy == kodPocztowy).ToList<PlacowkaOdbioruPrzesylkiPoczty>();
        }
        
        public List<PlacowkaOdbioruPrzesylkiPoczty> Znajdz(string[] parametry)
        {
            List<PlacowkaOdbioruPrzesylkiPoczty> poczWynik = new List<PlacowkaOdbioruPrzesylkiPoczty>();
            
            List<string> przefiltrowane = new List<string>();
            foreach (string parametr in parametry)
            {
                if (!String.IsNullOrEmpty(parametr))
                {
                    // Two digits, an optional dash and three digits count as a postal code and
                    // shrink to five digits; any other term is uppercased, e.g. {"00-950", "",
                    // "ab"} becomes {"00950", "AB"}.
                    if (Regex.IsMatch(parametr, @"^[0-9]{2}-?[0-9]{3}$"))
                    {
                        przefiltrowane.Add(parametr.Replace("-", ""));
                    }
                    else
                    {
                        przefiltrowane.Add(parametr.ToUpper());
                    }
                }
            }

            // Every term must occur in the description; when no usable term is left the result is
            // an empty list, not the whole set.
            if (przefiltrowane.Any())
            {
                poczWynik = Placowki.Where(p => p.OpisWielkimi.Contains(przefiltrowane[0])).ToList();
                if (przefiltrowane.Count > 1)
                {
                    for (int i = 1; i < przefiltrowane.Count; i++)
                    {
                        // ToList runs each filter at once; the lambda captures the loop variable
                        // i, so a deferred query would read i after the loop, when it equals
                        // Count.
                        poczWynik = poczWynik
                            .Where(p => p.OpisWielkimi.Contains(przefiltrowane[i]))
                            .ToList();
                    }
                }
            }

            return poczWynik;
        }
    }
}
