/*
 * GEIS distribution channel with Parcel = 1 and Cargo = 2; the value 0 is undefined.
 */
namespace DorvaTor.Model.PRZEWOZNIK.GEIS
{
    public enum KanalDystrybucjiGeis
    {
        Parcel = 1,
        Cargo = 2
    }
}
