/*
 * Label formats with sparse explicit values: A4 is 0 and the others are 1, 2, 101, 102, 1001 and
 * 1101, so casting any other number gives an unnamed value.
 */
namespace DorvaTor.Model.PRZEWOZNIK.PEKAES.ENUMS
{
    public enum FormatEtykietyPekaes
    {
        A4,
        ZebraPoziomyKod = 1,
        ZebraPionowyKod = 2,
        ZebraPoziomyKodSeagul = 101,
        ZebraPionowyKodSeagul = 102,
        ZebraPoziomyKodFont = 1001,
        ZebraPoziomyKodFontSeagul = 1101
    }
}
