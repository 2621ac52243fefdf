/*
 * Lifecycle states of a WZA waybill numbered 1 to 5, so 0 names no state.
 */
namespace DorvaTor.ModelSTD.PRZEWOZNIK.WZA.ENUMS
{
    public enum StatusListuWza
    {
        Tworzony = 1,
        Utworzony = 2,
        Blad = 3,
        Anulowanie = 4,
        Anulowano = 5
    }
}
