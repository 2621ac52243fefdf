/*
 * Label layouts A4 or A6P; A4 is 0 and so the default.
 */
namespace DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY.ENUMS
{
    public enum FormatEtykietyPaczkomat
    {
        A4,
        A6P
    }
}
