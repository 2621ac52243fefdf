/*
 * Serializable list of MapowanieRodzajuOpakowania pairs that link a dictionary value to a
 * RodzajPaczkiInterfejsuBase. Dodaj appends without checking for duplicates, so the same ID and
 * Api can appear twice. The service then rejects that pair as having too many mappings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.SLOWNIKI;

namespace DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ
{
    [Serializable]
    public class MapowanieRodzajuPaczkiUstawienia
    {
        public MapowanieRodzajuPaczkiUstawienia()
        {
            Mapowania = new List<MapowanieRodzajuOpakowania>();
        }

        public List<MapowanieRodzajuOpakowania> Mapowania { get; set; }

        public void Dodaj(WartoscSlownikaNazwa rodzajOpakowania, RodzajPaczkiInterfejsuBase mapowanie)
        {
            Mapowania.Add(new MapowanieRodzajuOpakowania()
            {
                RodzajOpakowania = rodzajOpakowania,
                RodzajPaczki = mapowanie
            });
        }

        public List<RodzajPaczkiInterfejsuBase> GetDlaSlownika(int id)
        {
            // Keeps the pairs whose dictionary ID matches and returns their package types sorted
            // by Api. It gives an empty list, never null, when none match, and throws if any
            // stored pair has a null RodzajOpakowania.
            return Mapowania.Where(x => x.RodzajOpakowania.ID == id).Select(x => x.RodzajPaczki).OrderBy(x => x.Api).ToList();
        }

        public void Usun(int idRodzajuOpakowania, InterfejsPrzewoznika api)
        {
            // Removes only the first match for this ID and api. When nothing matches,
            // FirstOrDefault yields null, and List.Remove(null) returns false without throwing.
            var do_usuniecia = Mapowania.FirstOrDefault(x => x.RodzajOpakowania.ID == idRodzajuOpakowania && x.RodzajPaczki.Api == api);
            Mapowania.Remove(do_usuniecia);
        }
    }
}
