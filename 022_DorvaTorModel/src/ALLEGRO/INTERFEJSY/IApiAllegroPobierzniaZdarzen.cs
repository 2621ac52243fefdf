/*
 * Declares the Allegro REST reads: a list of ZdarzenieAllegroRest requested with the string
 * ostatni, and a FormularzPozakupowyAllegroRest fetched by idFormularza.
 */
using DorvaTor.Model.ALLEGRO.MODEL;
using System.Collections.Generic;
using DorvaTor.ModelSTD.COMMON.ENUMS;


namespace DorvaTor.Model.ALLEGRO.INTERFEJSY
{
    public interface IApiAllegroPobierzniaZdarzen
    {
        List<ZdarzenieAllegroRest> PobierzDziennikRest(string ostatni);
        FormularzPozakupowyAllegroRest pobierzZamowienieRest(string idFormularza);
    }
}
