/*
 * Five choices numbered implicitly 0 to 4; Anuluj is the default.
 */
namespace DorvaTor.ModelSTD.PRZEWOZNIK.PACKETA.ENUMS
{
    public enum BrakListuPacketaCoDalej
    {
        Anuluj,
        SprawdzStatus,
        UsunList,
        UtworzKolejny,
        ZapiszPrzerwij
    }
}
