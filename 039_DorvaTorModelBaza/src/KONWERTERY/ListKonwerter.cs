/*
 * Maps generic shipment rows (List) from the database into DaneListu objects. The collection
 * overload applies the single-row overload to each row in order, and the single-row overload nests
 * the source system data into a DaneZrodla.
 */
using DorvaTor.Model.Baza.DbModels;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.HISTORIA;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.Baza.KONWERTERY
{
    public class ListKonwerter
    {

        public static List<DaneListu> NaDaneListu(IEnumerable<List> rekordy)
        {
            // A null or empty input returns a new empty list rather than null, so callers can
            // iterate the result without a null check.
            if (rekordy == null || !rekordy.Any()) return new List<DaneListu>();
            var result = new List<DaneListu>();
            foreach (var rekord in rekordy)
            {
                DaneListu dane = NaDaneListu(rekord);
                result.Add(dane);
            }
            return result;
        }

        public static DaneListu NaDaneListu(List rekord)
        {
            var result = new DaneListu();
            result.Id = rekord.Id;
            result.Zrodlo = new DaneZrodla();
            result.Zrodlo.Id = rekord.IdExt;
            result.Zrodlo.Numer = rekord.NumerPms;
            // Pms and MetodaEksportu are read with .Value, so a row with null in either column
            // throws. The number is then cast to the enum with no range check.
            result.Zrodlo.Rodzaj = (DorvaTor.ModelSTD.COMMON.ENUMS.Zrodlo)rekord.Pms.Value;
            result.Zrodlo.NazwaBazy = rekord.NazwaBazy;
            result.DataEksportu = rekord.DataEksportu ?? System.DateTime.MinValue;
            result.DataZamkniecia = rekord.DataZamkniecia ?? System.DateTime.MinValue;
            result.MetodaEksportu = (DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum)rekord.MetodaEksportu.Value;
            result.NumerListu = rekord.NumerLp;
            result.NumerZamkniecia = rekord.NumerDwp;
            result.UrlTrackingu = rekord.UrlTracking;
            return result;
        }

    }
}
