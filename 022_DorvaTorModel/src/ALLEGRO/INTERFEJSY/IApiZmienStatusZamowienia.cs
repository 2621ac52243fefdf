/*
 * Sets an order status and a shipping status for one form id on a KontoAllegro, returning a bool.
 */
using DorvaTor.Model.ALLEGRO.MODEL;

namespace DorvaTor.Model.ALLEGRO.INTERFEJSY
{
    public interface IApiZmienStatusZamowienia
    {
        bool ZmienStatusZamowienia(KontoAllegro konto, string idFod, StatusZamowieniaEnum statusDoNadania, StatusWysylkiEnum statusWysylki);
    }
}
