/*
 * Collects the strings that GetNumeryZPaczkami returns for each ListGls, in list order, into one
 * new list. A null input yields an empty list rather than null.
 */
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.PRZEWOZNIK.GLS
{
    public static class ListGlsExtensions
    {
        public static List<string> GetNumeryPodpaczek(this List<ListGls> listy)
        {
            if (listy == null)
            {
                return new List<string>();
            }

            List<string> numery = new List<string>();

            foreach (ListGls list in listy)
            {
                List<string> numeryZListGls = list.GetNumeryZPaczkami();

                // For example, results ["A","B"] and [] give ["A","B"].
                if (numeryZListGls.Any())
                {
                    numery.AddRange(numeryZListGls);
                }
            }

            return numery;
        }
    }
}
