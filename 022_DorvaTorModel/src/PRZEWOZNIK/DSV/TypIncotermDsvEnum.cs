/*
 * Enumerates Incoterms trade terms, with Brak declared first so it is the default value zero.
 */
namespace DorvaTor.Model.PRZEWOZNIK.DSV
{
    public enum TypIncotermDsvEnum
    {
        Brak,

        EXW,

        FCA,

        CPT,

        CIP,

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

        CIF
    }
}
