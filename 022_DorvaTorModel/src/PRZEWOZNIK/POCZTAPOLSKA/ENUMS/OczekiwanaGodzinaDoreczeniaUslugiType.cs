/*
 * Expected delivery times, numbered implicitly from Brak at 0 to DO_1200LUB_STREFA_KULTURALNA at
 * 13, so inserting a member shifts all later numbers.
 */
namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS
{
    public enum OczekiwanaGodzinaDoreczeniaUslugiType
    {
        Brak = 0,
        DO0800,
        DO0900,
        DO1200,
        NA1300,
        NA1400,
        NA1500,
        NA1600,
        NA1700,
        NA1800,
        NA1900,
        NA2000,
        PO1700,
        DO_1200LUB_STREFA_KULTURALNA
    }
}
