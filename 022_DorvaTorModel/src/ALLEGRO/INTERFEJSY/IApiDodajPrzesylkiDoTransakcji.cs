/*
 * Attaches a list of shipments to one transaction, given by numeric id, acting for a KontoAllegro
 * account.
 */
using DorvaTor.Model.ALLEGRO.MODEL;
using System.Collections.Generic;

namespace DorvaTor.Model.ALLEGRO.INTERFEJSY
{
    public interface IApiDodajPrzesylkiDoTransakcji
    {
        WynikDodaniaPrzesylekDoTransakcji DodajPrzesylkiDoTransakcji(long idTransakcji, List<InfoOPrzesylceAllegro> przesylki, KontoAllegro konto);
    }
}
