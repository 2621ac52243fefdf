/*
 * FedEx status codes: 22 members implicitly numbered from IMP at 0 to AV at 21. Reordering them
 * changes their numbers.
 */
using DorvaTor.ModelSTD.COMON;

namespace DorvaTor.Model.PRZEWOZNIK.FEDEX.ENUMS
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
