/*
 * Creates the shipment-status service for a UPS account according to its authorization kind: Xml
 * yields UpsApiTrackService and Rest yields UpsRestTrackingApiService.
 */
using System;
using DorvaTor.Model.PRZEWOZNIK.UPS;
using DorvaTor.Model.PRZEWOZNIK.UPS.ENUMS;
using DorvaTor.External.Ups;
using DorvaTor.External.UpsRest;
using DorvaTor.ModelSTD.INTERFEJSY;

namespace DorvaTor.View.PRZEWOZNIK.UPS
{
    public static class UpsApiTrackServiceFactory
    {
        public static ISerwisStatusow Get(KontoUps konto)
        {
            // A null account throws NullReferenceException when Autoryzacja is read here.
            switch (konto.Autoryzacja)
            {
                case RodzajAutoryzacjiUps.Xml:
                    return new UpsApiTrackService(konto);

                case RodzajAutoryzacjiUps.Rest:
                    return new UpsRestTrackingApiService(konto);

                default:
                    // Any other authorization value throws.
                    throw new Exception($"Brak mechanizmu pobierania statusów dla rodzaju autoryzacji UPS: {konto.Autoryzacja}");
            }
        }
    }
}
