/*
 * Envelope states 0 to 5; NIEZNANY is 0, so it is the default.
 */
namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS
{
    public enum EnvelopeStatusType
    {
        NIEZNANY = 0,
        WYSLANY = 1,
        DOSTARCZONY = 2,
        PRZYJETY = 3,
        WALIDOWANY = 4,
        BLEDNY = 5
    }
}
