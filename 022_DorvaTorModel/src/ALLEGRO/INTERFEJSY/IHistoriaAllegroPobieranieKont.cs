/*
 * Returns KontoAllegro accounts as a list; IHIstoriaAllegroZarzadzanieKontami declares the same
 * PobierzKonta.
 */
using DorvaTor.Model.ALLEGRO.MODEL;
using System.Collections.Generic;

namespace DorvaTor.Model.ALLEGRO.INTERFEJSY
{
    public interface IHIstoriaAllegroPobieranieKont
    {
        List<KontoAllegro> PobierzKonta();
    }
}
