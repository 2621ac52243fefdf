/*
 * Payment kinds numbered 0 to 3; Brak at 0 is what an unset field holds.
 */
namespace DorvaTor.Model.ALLEGRO.ENUMS
{
    public enum TypPlatnosciAllegro
    {
        Brak = 0,
        ZaPobraniem = 1,
        PrzelewBankowey = 2,
        Online = 3
    }
}
