/*
 * Picks the WZA API for an account: AllegroParcelManagementApi when czyNoweApi is false, otherwise
 * AllegroShipmentManagementApi, both built from the same account and token history store.
 */
using DorvaTor.Model.ALLEGRO.INTERFEJSY;
using DorvaTor.Model.ALLEGRO.MODEL;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA.INTERFEJSY;


namespace DorvaTor.External.Allegro
{
    public static class WzaApiFactory
    {
        public static IWzaApi Get(KontoAllegro konto, IHisotoriaAllegroZapiszToken historiaZapisTokenu, bool czyNoweApi)
        {
            if (!czyNoweApi)
            {
                return new AllegroParcelManagementApi(konto, historiaZapisTokenu);
            }
            return new AllegroShipmentManagementApi(konto, historiaZapisTokenu);
        }
    }
}
