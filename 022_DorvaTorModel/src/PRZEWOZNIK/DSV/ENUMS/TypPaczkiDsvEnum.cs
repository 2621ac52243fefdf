/*
 * Package type codes numbered 1 to 18 in alphabetical order; 0 matches no member, so an unset
 * value names no type.
 */
namespace DorvaTor.Model.PRZEWOZNIK.DSV.ENUMS
{
    public enum TypPaczkiDsvEnum
    {
        BAG = 1,
        CAS = 2,
        CLL = 3,
        CRT = 4,
        CTN = 5,
        DRM = 6,
        EUP = 7,
        EUR = 8,
        GIB = 9,
        HPL = 10,
        IBC = 11,
        IPL = 12,
        JCN = 13,
        KPL = 14,
        LOD = 15,
        PLT = 16,
        PXL = 17,
        UPL = 18
    }
}
