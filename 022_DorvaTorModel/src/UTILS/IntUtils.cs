/*
 * Random-number helpers, splitting of id lists into consecutive batches wrapped in
 * GrupaIdentyfikatorowInt or GrupaIdentyfikatorowLong, and an order-insensitive comparison of two
 * int lists. Each Random overload builds a fresh System.Random for a single value.
 */
using DorvaTor.ModelSTD.UTILS;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.UTILS
{
    public static class IntUtils
    {
        public static int Random()
        {
            return new System.Random().Next();
        }

        /// <summary>
        /// min is inclusive and max exclusive, so (1, 99) yields 1 to 98; min greater than max
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        public static int Random(int min, int max)
        {
            return new System.Random().Next(min, max);
        }

        /// <summary>
        /// Returns 0 up to max minus one; a negative max throws.
        /// </summary>
        public static int Random(int max)
        {
            return new System.Random().Next(max);
        }

        /// <summary>
        /// Extension on List&lt;long&gt;. It works on a copy taken with GetRange, so the caller's
        /// list is left intact, and it keeps the original order. The number of passes comes from
        /// Zaokraglanie.WGoreDoCalkowitej applied to the count divided by maxWGrupie; a maxWGrupie
        /// of zero makes that decimal division throw DivideByZeroException. A null or empty list
        /// returns an empty list of groups.
        /// </summary>
        public static List<GrupaIdentyfikatorowLong> PodzielNaGrupy(this List<long> calosc, int maxWGrupie)
        {
            if(calosc!=null && calosc.Any())
            {
                int maxPrzezWGrupie = maxWGrupie;
                List<long> wszystkieId = calosc.GetRange(0, calosc.Count);
                List<GrupaIdentyfikatorowLong> grupy = new List<GrupaIdentyfikatorowLong>();

                int ileBatchy = Zaokraglanie.WGoreDoCalkowitej(wszystkieId.Count / (decimal)maxPrzezWGrupie);

                for (int i = 0; i < ileBatchy; i++)
                {
                    // A pass takes a full group while at least maxWGrupie ids remain, otherwise
                    // all that is left: 7 ids with a maximum of 3 over three passes give groups of
                    // 3, 3 and 1.
                    if (wszystkieId.Count >= maxPrzezWGrupie)
                    {
                        var playload = wszystkieId.GetRange(0, maxPrzezWGrupie);
                        // Removing the taken ids makes the next pass start at the first id not yet
                        // grouped.
                        wszystkieId.RemoveRange(0, maxPrzezWGrupie);
                        grupy.Add(new GrupaIdentyfikatorowLong(playload));
                        continue;
                    }
                    if (wszystkieId.Count < maxPrzezWGrupie)
                    {
                        var playload = wszystkieId.GetRange(0, wszystkieId.Count);
                        wszystkieId.RemoveRange(0, wszystkieId.Count);
                        grupy.Add(new GrupaIdentyfikatorowLong(playload));
                        continue;
                    }
                    throw new InvalidOperationException($"Niepoprawny przelicznik liczby grup: {ileBatchy}, liczba do podzielenia: {calosc.Count}, max w grupie: {maxPrzezWGrupie}");
                }
                return grupy;
            }
            return new List<GrupaIdentyfikatorowLong>();
        }

        /// <summary>
        /// Same batching as the long version, but called as a plain static method rather than an
        /// extension; it also copies the input and returns an empty list for null or empty input.
        /// </summary>
        public static List<GrupaIdentyfikatorowInt> PodzielNaGrupy(List<int> calosc, int maxWGrupie)
        {
            if (calosc != null && calosc.Any())
            {
                int maxPrzezWGrupie = maxWGrupie;
                List<int> wszystkieId = calosc.GetRange(0, calosc.Count);
                List<GrupaIdentyfikatorowInt> grupy = new List<GrupaIdentyfikatorowInt>();

                int ileBatchy = Zaokraglanie.WGoreDoCalkowitej(wszystkieId.Count / (decimal)maxPrzezWGrupie);

                for (int i = 0; i < ileBatchy; i++)
                {
                    if (wszystkieId.Count >= maxPrzezWGrupie)
                    {
                        var playload = wszystkieId.GetRange(0, maxPrzezWGrupie);
                        wszystkieId.RemoveRange(0, maxPrzezWGrupie);
                        grupy.Add(new GrupaIdentyfikatorowInt(playload));
                        continue;
                    }
                    if (wszystkieId.Count < maxPrzezWGrupie)
                    {
                        var playload = wszystkieId.GetRange(0, wszystkieId.Count);
                        wszystkieId.RemoveRange(0, wszystkieId.Count);
                        grupy.Add(new GrupaIdentyfikatorowInt(playload));
                        continue;
                    }
                    throw new InvalidOperationException($"Niepoprawny przelicznik liczby grup: {ileBatchy}, liczba do podzielenia: {calosc.Count}, max w grupie: {maxPrzezWGrupie}");
                }
                return grupy;
            }
            return new List<GrupaIdentyfikatorowInt>();
        }

        

        /// <summary>
        /// Compares the lists as multisets: it checks equal length, then compares sorted copies
        /// element by element, so duplicates count; [1,2,2] and [2,1,2] match, [1,1,2] and [1,2,2]
        /// do not. A null list throws on Count.
        /// </summary>
        public static bool CzyTakieSame(List<int> lista1, List<int> lista2)
        {
            if(lista1.Count != lista2.Count)
            {
                return false;
            }

            var lista1Ord = lista1.OrderBy(x => x).ToList();
            var lista2Ord = lista2.OrderBy(x => x).ToList();

            for(int e=0;e<lista1Ord.Count; e++)
            {
                if(lista1Ord[e] != lista2Ord[e])
                {
                    return false;
                }
            }
            return true;
        }
    }
}
