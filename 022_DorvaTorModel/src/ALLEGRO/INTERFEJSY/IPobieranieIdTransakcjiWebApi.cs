/*
 * Returns a transaction id string for a given Rest payment id string.
 */
using DorvaTor.Model.ALLEGRO.MODEL;

namespace DorvaTor.Model.ALLEGRO.INTERFEJSY
{
    public interface IPobieranieIdTransakcjiWebApi
    {
        string GetIdTransakcjiWebApi(string idPlatnosciRest);
    }
}
