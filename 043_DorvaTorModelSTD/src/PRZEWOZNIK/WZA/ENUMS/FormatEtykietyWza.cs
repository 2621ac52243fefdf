/*
 * Picks the page size, A4 or A6, for a WZA label, fixed at values 0 and 1.
 */
namespace DorvaTor.ModelSTD.PRZEWOZNIK.WZA.ENUMS
{
    public enum FormatEtykietyWza
    {
        A4 = 0,

        A6 = 1
    };
}
