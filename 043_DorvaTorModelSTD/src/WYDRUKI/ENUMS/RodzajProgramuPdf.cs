/*
 * PDF programs numbered from 1, so the default value 0 matches no member.
 */
namespace DorvaTor.ModelSTD.WYDRUKI.ENUMS
{
    public enum RodzajProgramuPdf
    {
        SumatraPdf = 1,
        FoxitReader = 2,
        AdobeAcrobat = 3
    }
}
