/*
 * Brak (0) and Zaden (1) are separate members; an unset field holds Brak.
 */
namespace DorvaTor.Model.ALLEGRO.MODEL
{
    public enum StatusWysylkiEnum
    {
        Brak = 0,
        Zaden = 1,
        Kilka = 2,
        Wszystkie = 3
    }
}
