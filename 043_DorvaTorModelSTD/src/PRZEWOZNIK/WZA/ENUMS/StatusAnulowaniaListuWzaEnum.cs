/*
 * Three-state result of a WZA waybill cancellation; WTrakcie is member 0, hence the default.
 */
namespace DorvaTor.ModelSTD.PRZEWOZNIK.WZA.ENUMS
{
    public enum StatusAnulowaniaListuWzaEnum
    {
        WTrakcie,
        Anulowano,
        Blad
    }
}
