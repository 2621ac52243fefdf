/*
 * Takes a RodzajeOpakowan entry, given by name or by ID, and returns the one
 * RodzajPaczkiInterfejsuBase mapping stored for it and the given InterfejsPrzewoznika, checked to
 * be exactly of type T. The name overload turns the name into an ID and hands over to the ID
 * overload, so both paths run the same checks. Each inconsistency throws instead of returning
 * null: an unknown entry, no mappings, none or several for the api, or a wrong concrete type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.SLOWNIKI;

namespace DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ
{
    public class MapowanieRodzajuOpakowaniaService : IMapowanieRodzajuOpakowaniaService
    {
        private readonly MapowanieRodzajuPaczkiUstawienia _mapowania;
        private readonly List<WartoscSlownikaNazwa> _rodzajeOpakowania;

        public MapowanieRodzajuOpakowaniaService(MapowanieRodzajuPaczkiUstawienia mapowania, List<WartoscSlownikaNazwa> rodzajeOpakowania)
        {
            _mapowania = mapowania;
            _rodzajeOpakowania = rodzajeOpakowania;
        }

        /// <summary>
        /// The name match uses string ==, which is ordinal and case-sensitive. Exactly one entry
        /// must match, so zero matches or a name listed twice throws, with the count in the
        /// message.
        /// </summary>
        public object GetTyp<T>(string rodzajOpakowania, InterfejsPrzewoznika api)
              where T : class
        {
            var r = _rodzajeOpakowania.Where(x => x.Nazwa == rodzajOpakowania).ToList();

            if (r.Count != 1)
            {
                throw new InvalidOperationException($"Nieprawidłowa ilość pozycji w słowniku rodzajów opakowań: {r.Count}, dla rodzaju: '{rodzajOpakowania}'");
            }

            var val = r[0];

            return GetTyp<T>(val.ID, api);
        }

        public object GetTyp<T>(int idRodzajuOpakowania, InterfejsPrzewoznika api)
             where T : class
        {
            // An unknown ID throws a plain Exception, not an InvalidOperationException like the
            // other checks, so callers that catch only InvalidOperationException will not catch
            // it.
            var val = _rodzajeOpakowania.FirstOrDefault(x => x.ID == idRodzajuOpakowania);

            if (val == null)
            {
                throw new Exception($"Brak rekordu w słowniku rodzajów opakowań o ID: {idRodzajuOpakowania}");
            }

            var mapowanieRodzaju = _mapowania.GetDlaSlownika(val.ID);

            // GetDlaSlownika returns an empty list when nothing matches; the null check guards
            // other callers.
            if (mapowanieRodzaju == null || !mapowanieRodzaju.Any())
            {
                throw new Exception($"Brak zdefiniowanych mapowań na rodzaj paczki w słowniku dla rodzaju opakowania: '{val.Nazwa}' - {val.ID}");
            }

            var mapowaniaDlaPrzewoznika = mapowanieRodzaju.Where(x => x.Api == api).ToList();

            if (!mapowaniaDlaPrzewoznika.Any())
            {
                throw new InvalidOperationException($"Brak zdefiniowanych  mapowań  dla rodzaju opakowania '{val.Nazwa}' ({val.ID}) i api przewoźnika {api}");
            }

            if (mapowaniaDlaPrzewoznika.Count > 1)
            {
                throw new InvalidOperationException($"Za dużo ({mapowaniaDlaPrzewoznika.Count}) zdefiniowanych  mapowań  dla rodzaju opakowania '{val.Nazwa}' ({val.ID}) i api przewoźnika {api}");
            }

            var mapowanieDlaPrzewoznika = mapowaniaDlaPrzewoznika[0];

            // The check compares exact types, so a mapping whose class derives from T is also
            // rejected. The result is typed object, and callers cast it to T.
            if (mapowanieDlaPrzewoznika.GetType() != typeof(T))
            {
                throw new InvalidOperationException($"Nieprawidłowy typ mapowania  '{mapowanieDlaPrzewoznika.GetType()}', oczekiwano: '{typeof(T)}' - dla rodzaju '{val.Nazwa}' ({val.ID}) i api '{api}'");
            }

            return mapowanieDlaPrzewoznika;
        }
    }
}
