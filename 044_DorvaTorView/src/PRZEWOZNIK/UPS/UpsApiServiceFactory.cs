/*
 * Creates the UPS API service for an account according to its authorization kind: Xml yields
 * UpsApiService and Rest yields UpsRestApiService, each built from the account.
 */
using System;
using DorvaTor.Model.PRZEWOZNIK.UPS;
using DorvaTor.Model.PRZEWOZNIK.UPS.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.UPS.INTERFEJSY;
using DorvaTor.External.Ups;
using DorvaTor.External.UpsRest;
using DorvaTor.ModelSTD.INTERFEJSY;

namespace DorvaTor.View.PRZEWOZNIK.UPS
{
    public static class UpsApiServiceFactory
    {
        public static IUpsApiService Get(KontoUps konto)
        {
            // A null account is rejected before its Autoryzacja is read.
            if (konto is null)
            {
                throw new ArgumentNullException(nameof(konto));
            }

            switch (konto.Autoryzacja)
            {
                case RodzajAutoryzacjiUps.Xml:
                    return new UpsApiService(konto);

                case RodzajAutoryzacjiUps.Rest:
                    return new UpsRestApiService(konto);

                default:
                    // Any authorization value without a case above ends here.
                    throw new Exception($"Brak mechanizmu tworzenia API UPS dla rodzaju autoryzacji: {konto.Autoryzacja}");
            }
        }
    }
}
