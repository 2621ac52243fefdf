/*
 * Builds display text for carrier mappings. A single mapping becomes its full export-method name,
 * with the chosen service name appended when one is set. A list of mappings becomes either one
 * comma-joined string or a list of selectable items whose display name is that same text.
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.UTILS;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.PRZEWOZNIK.COMMON
{
    public static class MapowaniePrzewoznikaExtensions
    {
        public static string GetNazwaZMetodaPelna(this MapowaniePrzewoznika mapowanie)
        {
            // The extension can be called on a null mapping, so list elements that are null
            // produce an empty entry instead of throwing.
            if (mapowanie == null)
            {
                return string.Empty;
            }
            // A mapping with no method gets a fixed label, and GetMetoda is never asked about that
            // value.
            if (mapowanie.Metoda == ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.Brak)
            {
                return "Brak metody";
            }
            string metoda = MetodyEksportu.Instance.GetMetoda(mapowanie.Metoda).NazwaPelna;
            // The suffix is added only when CzyUslugaWybrana finds a non-empty service code. For
            // example, method name "A" with service name "B" gives "A - B".
            if (!mapowanie.CzyUslugaWybrana())
            {
                return metoda;
            }
            return $"{metoda} - {mapowanie.GetNazwaUslugi()}";
        }

        public static string GetNazwyZMetodaPelna(this List<MapowaniePrzewoznika> mapowania)
        {
            // The list itself must not be null here, while JakoPozycjaDoWyboru returns an empty
            // list for null.
            return Laczenie.ZlaczStringi(mapowania.Select(x => x.GetNazwaZMetodaPelna()).ToList(), ", ");
        }

        public static List<ObiektDoWyboru> JakoPozycjaDoWyboru(this List<MapowaniePrzewoznika> mapowania)
        {
            if (mapowania == null)
            {
                return new List<ObiektDoWyboru>();
            }
            return mapowania.Select(x => new ObiektDoWyboru()
            {
                Obiekt = x,
                NazwaWyswietlana = x.GetNazwaZMetodaPelna()
            }).ToList();
        }
    }
}
