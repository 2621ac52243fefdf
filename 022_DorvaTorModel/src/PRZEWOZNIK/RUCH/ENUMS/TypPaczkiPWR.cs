/*
 * Parcel size types; STANDARD is declared first and is the zero value.
 */
namespace DorvaTor.Model.PRZEWOZNIK.RUCH.ENUMS
{
    public enum TypPaczkiPWR
    {
        STANDARD,
        MINI,
        S,
        M,
        L,
    }
}
