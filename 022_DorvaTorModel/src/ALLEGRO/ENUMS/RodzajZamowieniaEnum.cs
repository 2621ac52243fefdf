/*
 * Order kinds; the zero member Nierozpoznane is what an unassigned field of this type holds.
 */
namespace DorvaTor.Model.ALLEGRO.ENUMS
{
    public enum RodzajZamowieniaEnum
    {
        Nierozpoznane = 0,
        Pojedyncze = 1,
        Grupowe = 2
    }
}
