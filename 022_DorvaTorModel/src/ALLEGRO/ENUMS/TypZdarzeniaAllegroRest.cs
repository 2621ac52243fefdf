/*
 * Uses the same values 1 to 5 as StatusFormularzaEnum, with the same names for 1 to 4, and has no
 * zero member.
 */
namespace DorvaTor.Model.ALLEGRO.ENUMS
{
    public enum TypZdarzeniaAllegroRest
    {
        Zakup = 1,
        WypelnionoFormularz = 2,
        GotoweDoRealizacji = 3,
        StatusZmieniony = 4,
        KupujacyAnulowal = 5
    }
}
