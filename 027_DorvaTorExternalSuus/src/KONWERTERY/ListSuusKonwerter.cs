/*
 * Turns a shipment's sub-packages into the service's Package array, converting each one in turn
 * through the package converter and keeping their order.
 */
using DorvaTor.External.Suus.API;
using DorvaTor.Model.PRZEWOZNIK.SUUS;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.External.Suus.KONWERTERY
{
    public class ListSuusKonwerter
    {
        public static Package[] GetPaczki(ListSuus list)
        {
            List<Package> paczki = new List<Package>();
            // A null or empty sub-package list gives an empty array, never null.
            if (list.Podpaczki != null && list.Podpaczki.Any())
            {
                paczki.AddRange(list.Podpaczki.Select(podpaczka => PackageSuusKonwerter.GetPaczka(podpaczka)));
            }

            return paczki.ToArray();
        }
    }
}
