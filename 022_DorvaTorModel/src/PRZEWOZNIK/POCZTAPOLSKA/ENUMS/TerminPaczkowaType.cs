/*
 * PACZKA_24 is 0, the default, PACZKA_48 is 1 and PACZKA_EKSTRA_24 is 2.
 */
namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS
{
    public enum TerminPaczkowaType
    {
        PACZKA_24 = 0,
        PACZKA_48,
        PACZKA_EKSTRA_24
    }
}
