/*
 * Express options with explicit gaps: value 2 has no name, and Saturday is 3.
 */
namespace DorvaTor.Model.PRZEWOZNIK.GLS_DE.ENUMS
{
    public enum UlsugaExpressGlsDe
    {
        Brak,
        Express,
        Saturday = 3,
        OnHour,
        SaturdayOnHour,
        SMS = 6,
        EXPORT = 7
    }
}
