/*
 * Distribution channels Parcel 1 and Cargo 2; zero matches neither.
 */
namespace DorvaTor.ModelSTD.PRZEWOZNIK.GEIS.ENUMS
{
    public enum KanalDystrybucjiGeis
    {
        Parcel = 1,
        Cargo = 2
    }
}
