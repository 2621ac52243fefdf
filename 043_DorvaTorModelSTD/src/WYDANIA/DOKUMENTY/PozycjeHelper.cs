/*
 * Selects the document lines whose product has a reported shortage in every location the product
 * is stored in. Lines are grouped by IdTowaruZrodla and matched to shortages by IdTowaruExt. A
 * group is returned whole only when each location from its first line's GetLokalizacje appears
 * among that product's reported shortage locations.
 */
using DorvaTor.ModelSTD.WYDANIA.TOWARY;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.ModelSTD.WYDANIA.DOKUMENTY
{
    public class PozycjeHelper
    {
        public static List<PozycjaDokumentuMagazynowego> GetGdzieBrakWLokalizacjach(List<PozycjaDokumentuMagazynowego> pozycje, List<StanTowaruWLokalizacji> zgloszoneBraki)
        {
            var result = new List<PozycjaDokumentuMagazynowego>();
            var grupyPoTowarach = pozycje.GroupBy(x => x.IdTowaruZrodla);
            foreach (var grupa in grupyPoTowarach)
            {
                var pozycjaBrakow = zgloszoneBraki.Where(x => x.IdTowaruExt == grupa.Key).ToList();

                if (pozycjaBrakow.Any())
                {
                    var pozycjeGrupy = grupa.ToList();
                    var lokalizacjeTowaru = pozycjeGrupy.First().GetLokalizacje();
                    var lokalizacjeZBrakiem = pozycjaBrakow.Select(x => x.Lokalizacja).ToList();
                    // If GetLokalizacje returns no locations, this is vacuously true, so any
                    // product with at least one reported shortage is included.
                    var wszystkieLokalizacjeZBrakiem = !lokalizacjeTowaru.Where(x => lokalizacjeZBrakiem.Contains(x) == false).ToList().Any();
                    if (wszystkieLokalizacjeZBrakiem)
                    {
                        result.AddRange(pozycjeGrupy);
                    }
                }
            }

            return result;
        }
    }
}
