/*
 * Three modes, with Podglad at 0 as the default of an unset value.
 */
namespace DorvaTor.Model.ENUMS
{
    public enum TrybOtwarciaOkna
    {
        Podglad = 0,
        Dodanie = 1,
        Edycja = 2
    }
}
