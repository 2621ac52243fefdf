/*
 * Turns a carrier tracking lookup into the shared status record. SprawdzOstatni fetches one
 * TrackingInfo through a CzechLogisticApiService built from the stored account, copies its code
 * and text, and marks the record final through CzyKonczacy.
 */
using DorvaTor.External.CzechLogistic.MODEL;
using DorvaTor.External.CzechLogistic.MODEL.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK;
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC;
using System;
using System.Collections.Generic;
namespace DorvaTor.External.CzechLogistic
{
    public class CzechLogisticTrackingService : ISerwisStatusow
    {
        private readonly KontoCzechLogistic _konto;
        public CzechLogisticTrackingService(KontoCzechLogistic konto)
        {
            _konto = konto;
        }
        public RekordStatusu SprawdzOstatni(string numerListu)
        {
            // A new API service is built on every call from the same account, so no state is kept
            // between checks.
            CzechLogisticApiService serwis = new CzechLogisticApiService(_konto);
            TrackingInfo sledzenie = serwis.PobierzStatus(numerListu);
            if (sledzenie == null)
                return null;
            // DataAktualizacji is the local time of this check, not the carrier's deliveredDate.
            return new RekordStatusu
            {
                SymbolStatusu = sledzenie.statusCode,
                OpisStatusu = sledzenie.status,
                CzyKonczacy = CzyKonczacy(sledzenie),
                DataAktualizacji = DateTime.Now,
                NumerPaczki = numerListu
            };

        }


        private bool CzyKonczacy(TrackingInfo status)
        {
            // Codes are compared as exact, case-sensitive text against the enum member names. Only
            // delivered and notAccepted end tracking; any other code, or a null one, gives false.
            if (status.statusCode == TrackingStatusEnum.delivered.ToString())
                return true;
            if (status.statusCode == TrackingStatusEnum.notAccepted.ToString())
                return true;
            return false;
        }

        public List<RekordStatusu> PobierzWszystkie(string numerListu)
        {
            throw new NotSupportedException();
        }
    }
}
