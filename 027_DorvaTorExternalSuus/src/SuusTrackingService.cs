/*
 * Reports a shipment's latest SUUS tracking status. It fetches the events through a new
 * SuusApiService on each call, picks the newest by combined date and time, and maps it into a
 * RekordStatusu with a terminal flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.External.Suus.API;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.SUUS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.INTERFEJSY;

namespace DorvaTor.External.Suus
{
    public partial class SuusTrackingService : ISerwisStatusow
    {
        private readonly KontoSuus _konto;

        public SuusTrackingService(KontoSuus konto)
        {
            _konto = konto;
        }

        public RekordStatusu SprawdzOstatni(string numerListu)
        {
            var api = new SuusApiService(_konto);

            var statusy = api.PobierzStatusy(numerListu);
            // PobierzStatusy throws when no events come back, so that case reaches the caller as
            // an exception rather than null.
            if (statusy?.Any() != true)
                return null;


            var ostatni = statusy
                .OrderByDescending(x => x.GetDataCzasZdarzenia())
                .First();

            return new RekordStatusu
            {
                DataAktualizacji = DateTime.Now,
                DataStatusu = ostatni.GetDataCzasZdarzenia(),
                NumerPaczki = numerListu,
                SymbolStatusu = ostatni.code,
                OpisStatusu = ostatni.description,
                SymbolOddzialu = ostatni.location,
                CzyKonczacy = CzyKonczacy(ostatni.code)
            };
        }

        private bool CzyKonczacy(string kodStatusu)
        {
            // Only these two codes mark a status as final; matching is exact and case-sensitive.
            var kodyKonczace = new List<string> { "UNLO", "ZWRON"};
            return kodyKonczace.Contains(kodStatusu);
        }
    }
}
