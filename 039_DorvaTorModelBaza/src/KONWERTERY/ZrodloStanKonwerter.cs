/*
 * Converts ZrodloStan rows into ZapisaneDaneZrodla objects. Each result keeps the row id and list
 * id, and nests a DaneZrodla built from the Pms fields of the same row. The public list method
 * loops over the rows and calls KonwertujPojedynczy, which calls NaDaneZrodla.
 */
using DorvaTor.Model.Baza.DbModels;
using DorvaTor.ModelSTD.COMMON;
using System.Collections.Generic;
using System.Linq;
namespace DorvaTor.Model.Baza.KONWERTERY
{
    public class ZrodloStanKonwerter
    {
        /// <summary>
        /// Only static members, so no instance is needed. A null or empty list gives a new empty
        /// list.
        /// </summary>
        public static List<ZapisaneDaneZrodla> Konwertuj(List<ZrodloStan> rekordy)
        {
            if (rekordy == null || rekordy.Any() == false) return new List<ZapisaneDaneZrodla>();
            List<ZapisaneDaneZrodla> dane = new List<ZapisaneDaneZrodla>();
            foreach (var rekord in rekordy)
            {
                // A null row yields a null element that is still added, which keeps the output the
                // same length as the input.
                ZapisaneDaneZrodla element = KonwertujPojedynczy(rekord);
                dane.Add(element);
            }
            return dane;
        }

        /// <summary>
        /// IdList from the row goes into IdListu, and Dane is built from the same row.
        /// </summary>
        private static ZapisaneDaneZrodla KonwertujPojedynczy(ZrodloStan rekord)
        {
            if (rekord == null) return null;
            return new ZapisaneDaneZrodla()
            {
                Id = rekord.Id,
                IdListu = rekord.IdList,
                Dane = NaDaneZrodla(rekord)
            };
        }
        /// <summary>
        /// Reads only the Pms fields, so a change to those columns affects just this mapping.
        /// </summary>
        private static DaneZrodla NaDaneZrodla(ZrodloStan rekord)
        {
            if (rekord == null) return null;
            // The cast to Zrodlo does not check the number against the enum's defined members, so
            // an unmatched value passes through as is.
            return new DaneZrodla()
            {
                Id = rekord.IdPms,
                Numer = rekord.NumerPms,
                Rodzaj = (DorvaTor.ModelSTD.COMMON.ENUMS.Zrodlo)rekord.Pms,
                NazwaBazy = rekord.NazwaBazyPms
            };
        }
    }
}
