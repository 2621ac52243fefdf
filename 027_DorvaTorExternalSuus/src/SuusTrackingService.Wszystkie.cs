/*
 * Fetches every status event for one shipment list from the Suus API and maps each into a
 * RekordStatusu, sorted by event time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.COMON;

namespace DorvaTor.External.Suus
{
    public partial class SuusTrackingService
    {
        /// <summary>
        /// All events of the list, oldest first, in the same form as SprawdzOstatni.
        /// </summary>
        public List<RekordStatusu> PobierzWszystkie(string numerListu)
        {
            // A fresh API client is built from the account in _konto on every call.
            var api = new SuusApiService(_konto);

            var statusy = api.PobierzStatusy(numerListu);
            // Both a null and an empty reply give an empty list, so callers never get null.
            if (statusy?.Any() != true)
                return new List<RekordStatusu>();

            // DataAktualizacji takes the local time of this call, while DataStatusu keeps the
            // event's own time.
            return statusy
                .OrderBy(x => x.GetDataCzasZdarzenia())
                .Select(x => new RekordStatusu
                {
                    DataAktualizacji = DateTime.Now,
                    DataStatusu = x.GetDataCzasZdarzenia(),
                    NumerPaczki = numerListu,
                    SymbolStatusu = x.code,
                    OpisStatusu = x.description,
                    SymbolOddzialu = x.location,
                    CzyKonczacy = CzyKonczacy(x.code)
                })
                .ToList();
        }
    }
}
