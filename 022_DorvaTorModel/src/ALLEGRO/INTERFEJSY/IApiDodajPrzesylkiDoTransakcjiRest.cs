/*
 * Takes a string form id and one shipment per call, unlike the list-taking
 * IApiDodajPrzesylkiDoTransakcji.
 */
using DorvaTor.Model.ALLEGRO.MODEL;

namespace DorvaTor.Model.ALLEGRO.INTERFEJSY
{
    public interface IApiDodajPrzesylkiDoTransakcjiRest
    {
        InfoODodanejPrzesylceAllegroRest DodajPrzesylkiDoTransakcji(string idFormularza, InfoOPrzesylceAllegroRest przesylka, KontoAllegro konto);
    }
}
