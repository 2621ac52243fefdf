/*
 * Packaging codes numbered from 1, so zero names no member.
 */
namespace DorvaTor.Model.PRZEWOZNIK.RHENUS.ENUMS
{
    public enum OpakowanieRhenus
    {
        CLL = 1,
        EEN = 2,
        EPN = 3,
        KAR = 4,
        KPR = 5,
        OPZ = 6,
        PAC = 7,
        POP = 8,
        PPN = 9
    }
}
