/*
 * Keeps a list of delivery-method mappings, each matching a supplier and a delivery method to an
 * export method, and lets callers check, add and remove them. A single mapping is identified by
 * all three values together. Adding and removing both reject a blank supplier, a blank delivery
 * method or the Brak export method.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.SELLO.MODEL
{
    public class MapowaniaSposobowDostawy
    {
        //===========================
        public MapowaniaSposobowDostawy(List<MapowanieSposobuDostawyEnum> mapowania)
        {
            // The list passed in is stored as is, so changes made here show up in the caller's
            // list.
            Mapowania = mapowania;
        }

        public List<MapowanieSposobuDostawyEnum> Mapowania { get; private set; }

        //===========================
        public bool SprawdzCzyJestMapowanie(string dostawca, string sposobDostawy, MetodaEksportuEnum metoda)
        {
            // A match needs all three values to be equal, and string comparison is case-sensitive.
            return Mapowania.Where(x => x.Dostawca == dostawca && x.SposobDostawy == sposobDostawy && x.Metoda == metoda).ToList().Count > 0;
        }
        //===========================
        public bool DodajMapowanie(string dostawca, string sposobDostawy, MetodaEksportuEnum metoda)
        {
            if (string.IsNullOrWhiteSpace(dostawca)) { throw new InvalidOperationException("Nie można dodać mapowania z pustym dostawcą"); }

            if (string.IsNullOrWhiteSpace(sposobDostawy))
                throw new InvalidOperationException("Nie można dodać mapowania z pustym sposobem dostawy: " + sposobDostawy);

            // Brak means no export method, so it cannot be part of a mapping.
            if (metoda == MetodaEksportuEnum.Brak)
            {
                throw new InvalidOperationException("Nie można dodać mapowania bez podania metody: " + metoda.ToString());
            }

            // A duplicate throws instead of returning false, so a call that returns always returns
            // true.
            if (!SprawdzCzyJestMapowanie(dostawca, sposobDostawy, metoda))
            {
                Mapowania.Add(new MapowanieSposobuDostawyEnum(dostawca, sposobDostawy, metoda));
                return true;
            }
            else throw new InvalidOperationException(string.Format("mapowanie już istnieje: {0} -> {1}", sposobDostawy, metoda));
        }

        public void UsunMapowanie(string dostawca, string sposob, MetodaEksportuEnum metoda)
        {
            if (string.IsNullOrWhiteSpace(dostawca)) { throw new InvalidOperationException("Nie można usunąć mapowania z pustem dostawcą: " + dostawca); }

            if (string.IsNullOrWhiteSpace(sposob)) { throw new InvalidOperationException("Nie można usunąć mapowania z pustym sposobem dostawy: " + sposob); }

            if (metoda == MetodaEksportuEnum.Brak) { throw new InvalidOperationException("Nie można usunąć mapowania bez podania metody: " + metoda.ToString()); }

            // Every matching entry is removed, not just the first one.
            for (int i = 0; i < Mapowania.Count; i++)
            {
                if (Mapowania[i].Dostawca == dostawca && Mapowania[i].SposobDostawy == sposob && Mapowania[i].Metoda == metoda)
                {
                    Mapowania.RemoveAt(i);
                    // The index steps back after a removal because the next item moves down into
                    // slot i; without this, a second match right after the first would be skipped.
                    i--;
                }
            }
        }
    }
}
