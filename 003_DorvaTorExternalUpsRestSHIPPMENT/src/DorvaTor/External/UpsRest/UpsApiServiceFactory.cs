/*
 * Chooses the UPS API client that fits the account's authorization kind. Web-service accounts get
 * the client from the Ups namespace. Token-REST accounts get a REST client backed by a token
 * manager, which is built fresh on each call from the given token store and a new auth-token
 * source.
 */
using DorvaTor.Model.PRZEWOZNIK.UPS;
using DorvaTor.Model.PRZEWOZNIK.UPS.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.UPS.INTERFEJSY;
using DorvaTor.ModelSTD.INTERFEJSY;
using System;

namespace DorvaTor.External.UpsRest
{

    public static class UpsApiServiceFactory
    {

        public static IUpsApiService Get(KontoUps konto, IUpsBazaTokenow bazaTokenow)
        {
            // Only the account is checked. bazaTokenow is used only on the token branch.
            if (konto == null)
            {
                throw new ArgumentNullException(nameof(konto));
            }

            switch (konto.Autoryzacja)
            {
                case RodzajAutoryzacjiUps.WebService:
                    return new DorvaTor.External.Ups.UpsApiService(konto);
                case RodzajAutoryzacjiUps.TokenRest:
                    UpsRestAuthToken upsRestAuthTokenFactory = new UpsRestAuthToken();
                    // The same token store fills both of the manager's first two parameters.
                    TokenyUpsManager tokenyManager = new TokenyUpsManager(
                        bazaTokenow,
                        bazaTokenow,
                        upsRestAuthTokenFactory,
                        konto
                        );

                    return new UpsRestApiService(
                        konto,
                        tokenyManager
                        );
                default:
                    // Any other authorization kind fails with a message naming that kind.
                    throw new Exception($"Brak mechanizmu tworzenia API UPS dla rodzaju autoryzacji: {konto.Autoryzacja}");
            }

        }

    }

}
