/*
 * DHL 24 services, implicitly numbered from Krajowa at 0 to International at 4.
 */
using DorvaTor.ModelSTD.COMON;

namespace DorvaTor.Model.PRZEWOZNIK.DHL.ENUMS
{
    public enum TypUslugiDhl24
    {
        Krajowa,
        Domestic09,
        Connect,
        Domestic12,
        International
    }
}
