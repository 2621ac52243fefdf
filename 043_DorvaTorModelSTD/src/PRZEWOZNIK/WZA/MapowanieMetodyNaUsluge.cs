/*
 * Links an export method to a WzA service name and GUID, together with the conditions for its use:
 * an optional country and whether it applies without or with cash on delivery. GetWarunki turns
 * these settings into one readable line.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using System.Collections.Generic;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.WZA
{
    public class MapowanieMetodyNaUsluge
    {
        /// <summary>
        /// bezPobrania comes before zPobraniem in the parameter list, the reverse of the order in
        /// which they are assigned.
        /// </summary>
        public MapowanieMetodyNaUsluge(MetodaEksportuEnum metoda, string nazwa,string guid, string kraj, bool bezPobrania, bool zPobraniem)
        {
            this.Metoda = metoda;
            this.NazwaUslugi = nazwa;
            this.GuidAllegro = guid;
            TylkoDlaKraju = kraj;
            CzyZPobraniem = zPobraniem;
            CzyBezPobrania = bezPobrania;

        }

        public MetodaEksportuEnum Metoda { get; set; }

        public string NazwaUslugi { get; set; }
        public string GuidAllegro { get; set; }

        public string TylkoDlaKraju { get; set; }

        public bool CzyBezPobrania { get; set; }
        public bool CzyZPobraniem { get; set; }


        public string GetWarunki()
        {
            var lista = new List<string>();

            // An empty or whitespace country means the mapping applies to every country.
            if (string.IsNullOrWhiteSpace(TylkoDlaKraju))
            {
                lista.Add("Kraje: wszystkie");
            }
            else
            {
                lista.Add("Kraj: " + TylkoDlaKraju);
            }

            // Both flags can be set at once, in which case both phrases are added. For country
            // "PL" with only bezPobrania, the items are "Kraj: PL", "bez pobrania" and the WzA
            // service part, joined with ", ".
            if (CzyBezPobrania)
            {
                lista.Add("bez pobrania");
            }

            if (CzyZPobraniem)
            {
                lista.Add("z pobraniem");
            }


            lista.Add("w WzA: " + NazwaUslugi + " (" + GuidAllegro + ")");

            return (Laczenie.ZlaczStringi(lista, ", "));   
        }


    }
}
