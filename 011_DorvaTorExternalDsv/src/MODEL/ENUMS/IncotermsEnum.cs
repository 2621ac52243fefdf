/*
 * Incoterm codes sent out. The member names become the code strings, so renaming a member changes
 * the output.
 */
namespace DorvaTor.External.Dsv.MODEL.ENUMS
{
    public enum IncotermsEnum
    {
        EXW,
        FCA,
        DAF,
        DES,
        DEQ,
        DDU,
        DAT,
        DAP,
        DDP,
        FAS,
        FOB,
        CFR,
        CIF,
        CIP,
        CPT,
    }
}
