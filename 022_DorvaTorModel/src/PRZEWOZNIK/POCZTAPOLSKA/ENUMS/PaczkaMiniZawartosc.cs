/*
 * Contents kind: Korespondencja is 0, the default, and Pozostale is 1.
 */
namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS
{
    public enum PaczkaMiniZawartosc
    {
        Korespondencja = 0,
        Pozostale = 1
    }
}
