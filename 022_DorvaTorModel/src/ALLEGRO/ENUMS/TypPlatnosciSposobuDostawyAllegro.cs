/*
 * There is no zero member, so a default-initialised value matches neither named member.
 */
namespace DorvaTor.Model.ALLEGRO.ENUMS
{
    public enum TypPlatnosciSposobuDostawyAllegro
    {
        PlatnoscZGory = 1,
        PlatnoscPrzyOdbiorze = 2
    }
}
