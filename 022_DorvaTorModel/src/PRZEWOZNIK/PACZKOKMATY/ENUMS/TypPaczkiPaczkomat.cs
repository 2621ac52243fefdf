/*
 * Parcel sizes A, B and C, valued 0 to 2; A is the default.
 */
namespace DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY.ENUMS
{
    public enum TypPaczkiPaczkomat
    {
        A, B, C
    }
}
