/*
 * Reads transactions between two dates under extra parameters, reads one checkout form's items by
 * its string id, and deletes a form record by numeric id on behalf of a user id.
 */
using DorvaTor.Model.ALLEGRO.MODEL;
using System;
using System.Collections.Generic;

namespace DorvaTor.Model.ALLEGRO.INTERFEJSY
{
    public interface IHistoriaAllegroCore
    {
        List<TransakcjaDoWyswietleniaRest> PobierzTransakcjeRest(DateTime dataOd, DateTime dataDo, ParametryPobieraniaTransakcji parametry);
        List<PozycjaZamowieniaAllegro> GetAllegroCheckoutFormItems(string idFormularza);
        void UsunFormularz(long idRekordu, int idUzytkownika);
    }
}
