/*
 * Two authorisation modes; LoginKlucz is 0, so it is the default of an unset value.
 */
namespace DorvaTor.Model.ALLEGRO.ENUMS
{
    public enum TypAutoryzacjiAllegro
    {
        LoginKlucz = 0,
        Token = 1
    }
}
