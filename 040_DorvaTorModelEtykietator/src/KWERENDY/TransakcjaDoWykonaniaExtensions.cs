/*
 * Provides a quick check of whether a transaction list carries any query text.
 */
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.Etykietator.KWERENDY
{
    public static class TransakcjaDoWykonaniaExtensions
    {
        /// <summary>
        /// Inspects only the first query of the first transaction and returns true when its text is
        /// non-empty. A null or empty list, or a first transaction with no queries, gives false.
        /// </summary>
        public static bool CzyUstawionoPrzynajmniejJedna(this List<TransakcjaDoWykonania> transakcje)
        {
            if (transakcje == null)
            {
                return false;
            }

            if (!transakcje.Any())
            {
                return false;
            }

            var first = transakcje.First();

            if (first.Kwerendy==null || !first.Kwerendy.Any())
            {
                return false;
            }

            return !string.IsNullOrEmpty(first.Kwerendy.First().Kwerenda);
        }
    }
}
