/*
 * Event and form storage with parallel members for two feeds: numeric ids for ZdarzenieAllegro and
 * FormularzPozakupowyAllegro, and string ids for the Rest types. A caller can read an account's
 * last stored event id, save newer events, then list the transaction or form ids still to fetch
 * and save each form.
 */
using DorvaTor.Model.ALLEGRO.MODEL;
using System.Collections.Generic;

namespace DorvaTor.Model.ALLEGRO.INTERFEJSY
{
    public interface IHistoriaAllegroPobierzniaZdarzen
    {
        void ZapiszZdarzenia(List<ZdarzenieAllegro> zdarzenia, int idKonta);
        void ZapiszZdarzenia(List<ZdarzenieAllegroRest> zdarzenia, int idKonta, int idUzytkownika);
        long PobierzIdentyfikatorOstatniegoZdarzenia(int idKonta);
        string PobierzIdentyfikatorOstatniegoZdarzeniaRest(int idKonta);
        List<long> PobierzIdentyfikatoryTransakcjiDoPobrania(int idKonta);
        List<string> WyszukajFormularzeDoPobrania(int idKonta);
        /// <summary>
        /// Takes a numeric form id, so it pairs with the non-Rest ZapiszFormularzPozakupowy.
        /// </summary>
        bool SprawdzCzyFormularzJuzJestZapisany(long identyfikatorFormularza, int idKonta);
        int ZapiszFormularzPozakupowy(FormularzPozakupowyAllegro formularz, int idKonta);
        int ZapiszFormularzPozakupowyRest(FormularzPozakupowyAllegroRest formularz, int idKonta, int idUzytkownika);
    }
}
