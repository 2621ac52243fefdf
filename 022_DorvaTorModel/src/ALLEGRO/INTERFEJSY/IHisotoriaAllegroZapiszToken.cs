/*
 * Persists a TokenAllegro for the account given by its integer id.
 */
using DorvaTor.Model.ALLEGRO.MODEL;

namespace DorvaTor.Model.ALLEGRO.INTERFEJSY
{
    public interface IHisotoriaAllegroZapiszToken
    {
        void ZapiszToken(int idKonta, TokenAllegro token);
    }
}
