/*
 * Adapts the status call to ISerwisStatusow. SprawdzOstatni asks the API for one shipment's
 * current status through a fresh OlzaApiService, maps it to a RekordStatusu, and flags the
 * terminal symbols via CzyKonczacy.
 */
using System;
using System.Collections.Generic;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.OLZA;
using DorvaTor.ModelSTD.COMON;

namespace DorvaTor.External.OlzaLogistic
{
    public class OlzaStatusyService : ISerwisStatusow
    {
        private readonly KontoOlza _konto;

        public OlzaStatusyService(KontoOlza konto)
        {
            _konto = konto ?? throw new ArgumentNullException(nameof(konto));
        }

        /// <summary>
        /// Exceptions from PobierzStatus propagate to the caller. DataStatusu is set to
        /// DateTime.MinValue because the processed entry holds no date, and DataAktualizacji is the
        /// local time of the check.
        /// </summary>
        public RekordStatusu SprawdzOstatni(string shipmentId)
        {
            var api = new OlzaApiService(_konto);
            var result = api.PobierzStatus(shipmentId);

            return new RekordStatusu
            {
                DataAktualizacji = DateTime.Now,
                DataStatusu = DateTime.MinValue,
                SymbolStatusu = result.shipmentStatus ,
                CzyKonczacy = CzyKonczacy(result.shipmentStatus)
            };
        }

        private bool CzyKonczacy(string symbolStatusu)
        {
            // Matching is exact and case-sensitive, so "done" or a null symbol gives false.
            var konczace = new List<string> { "STORNO", "DONE", "DELETED" };
            return konczace.Contains(symbolStatusu);
        }

        public List<RekordStatusu> PobierzWszystkie(string numerListu)
        {
            // Callers always get NotSupportedException here.
            throw new NotSupportedException();
        }

    }
}
