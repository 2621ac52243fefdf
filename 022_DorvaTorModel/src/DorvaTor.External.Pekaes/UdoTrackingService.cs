using DorvaTor.Model.PRZEWOZNIK.PEKAES;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.External.Pekaes
{
    /// <summary>
    /// Status lookup of PEKAES consignments by the carrier's list number, through the account's PekaesApiService.
    /// </summary>
    public class UdoTrackingService : ISerwisStatusow
    {
        private readonly PekaesApiService _api;

        public UdoTrackingService(KontoPekaes konto)
        {
            _api = new PekaesApiService(konto);
        }

        /// <summary>
        /// The newest event, or null when the service gave none or the call failed.
        /// </summary>
        public RekordStatusu SprawdzOstatni(string numerListu)
        {
            return PobierzWszystkie(numerListu).OrderByDescending(x => x.DataStatusu).FirstOrDefault();
        }

        /// <summary>
        /// All events in the service's order; empty when the call failed.
        /// </summary>
        public List<RekordStatusu> PobierzWszystkie(string numerListu)
        {
            var statusy = _api.PobierzStatusy(numerListu) ?? new List<RekordStatusu>();
            statusy.ForEach(x => x.DataAktualizacji = DateTime.Now);
            return statusy;
        }
    }
}
