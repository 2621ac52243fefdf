/*
 * Tracks parcel-locker shipment statuses on top of GetPackStatusService. The API reply gives only
 * the current state, so PobierzWszystkie returns at most the one record built by SprawdzOstatni.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using DorvaTor.External.InPost.Manager.API;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.LOGER;

namespace DorvaTor.External.InPost.Manager
{
    public class PaczkomatyTrackingService : ISerwisStatusow
    {
        /// <summary>
        /// Returns null when the status call failed or reported an empty status. DataAktualizacji
        /// is the local time of this check.
        /// </summary>
        public RekordStatusu SprawdzOstatni(string numerListu)
        {
            var service = new GetPackStatusService( PaczkomatyService.URL);
            var odpowiedz = service.Get(numerListu);

            if (odpowiedz != null && !string.IsNullOrEmpty(odpowiedz.status))
            {
                return new RekordStatusu()
                {
                    DataStatusu = odpowiedz.dataStanu,
                    SymbolStatusu = odpowiedz.status,
                    DataAktualizacji = DateTime.Now,
                    CzyKonczacy = CzyStatusKonczacy(odpowiedz.status),
                };
            }

            return null;
        }

        private bool CzyStatusKonczacy(string symbolStatusu)
        {
            if (String.IsNullOrWhiteSpace(symbolStatusu))
                return false;

            // Matching is exact and case-sensitive, so "Delivered" marks tracking as finished but
            // "delivered" does not.
            var lstKonczace = new List<string>() { "Delivered", "Cancelled" };

            if (lstKonczace.Contains(symbolStatusu))
                return true;

            return false;
        }

        public List<RekordStatusu> PobierzWszystkie(string numerListu)
        {
            var status = SprawdzOstatni(numerListu);
            if (status != null )
            {
                // An empty list when no status is available, never null.
                return new List<RekordStatusu>() {status};
            }
            else
                return new List<RekordStatusu>();
        }


    }

}
