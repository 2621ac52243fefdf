/*
 * Filters export-method records into new lists. One method keeps the records for which both
 * CzyWlaczona and CzyNieAktualna return true; the other keeps only the records for which
 * CzyAktualna returns true.
 */
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.COMON
{
    public static class MetodaEksportuDoKonfiguracjiExtensions
    {

        public static List<MetodaEksportuDoKonfiguracji> GetWlaczoneNieAktywne(this IEnumerable<MetodaEksportuDoKonfiguracji> rekordy)
        {
            return rekordy.Where(x => x.CzyWlaczona() && x.CzyNieAktualna()).ToList();
        }

        public static List<MetodaEksportuDoKonfiguracji> GetAktualne(this IEnumerable<MetodaEksportuDoKonfiguracji> rekordy)
        {
            return rekordy.Where(x => x.CzyAktualna()).ToList();
        }


    }
}
