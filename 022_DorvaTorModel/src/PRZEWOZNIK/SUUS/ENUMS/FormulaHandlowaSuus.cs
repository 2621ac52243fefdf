/*
 * Incoterms trade terms, with Brak first as the zero value for none.
 */
namespace DorvaTor.Model.PRZEWOZNIK.SUUS.ENUMS
{
    public enum FormulaHandlowaSuus
    {
        Brak,
        EXW,
        FCA,
        FAS,
        FOB,
        CFR,
        CIF,
        CPT,
        CIP,
        DAP,
        DDP
    }
}
