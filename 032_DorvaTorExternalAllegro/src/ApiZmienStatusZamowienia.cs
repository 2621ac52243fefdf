/*
 * Changes the fulfillment status of an Allegro order for a given account. Each call builds a new
 * AllegroWebApiService from the account and the token history, so any renewed token is saved
 * through that history, and it returns the service's result: true, or an exception.
 */
using DorvaTor.Model.ALLEGRO;
using DorvaTor.Model.ALLEGRO.INTERFEJSY;
using DorvaTor.Model.ALLEGRO.MODEL;
using DorvaTor.Model.COMON;

namespace DorvaTor.External.Allegro
{
    /// <summary>
    /// Zmiana statusu zamówienia w Allegro
    /// </summary>
    public class ApiZmienStatusZamowienia
        : IApiZmienStatusZamowienia
    {
        private readonly IHisotoriaAllegroZapiszToken _historia;

        public ApiZmienStatusZamowienia(IHisotoriaAllegroZapiszToken historia)
        {
            _historia = historia;
        }

        public bool ZmienStatusZamowienia(KontoAllegro kontoAllegro, string idFod, StatusZamowieniaEnum statusDoNadania, StatusWysylkiEnum statusWysylki)
        {
            AllegroWebApiService service = new AllegroWebApiService(kontoAllegro, _historia);
            return service.ZmienStatusZamowienia(idFod, statusDoNadania, statusWysylki);
        }
    }
}
