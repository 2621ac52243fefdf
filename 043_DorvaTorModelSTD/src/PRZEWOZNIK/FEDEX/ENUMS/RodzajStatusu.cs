/*
 * Status codes with implicit values 0 to 21 in declared order; inserting or reordering members
 * shifts every later value.
 */
namespace DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX.ENUMS
{
    public enum RodzajStatusu
    {
        IMP,
        ZPS,
        WDR,
        WYD,
        PLIMP,
        PK,
        WK,
        WE,
        WY,
        ZN,
        NA,
        OP,
        DS,
        ZK,
        OW,
        PP,
        UD,
        PM,
        NP,
        AN,
        BA,
        AV
    }
}
