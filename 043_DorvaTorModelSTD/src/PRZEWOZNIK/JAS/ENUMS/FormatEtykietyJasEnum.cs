/*
 * Label formats numbered implicitly 0 to 2; Pdf is the default.
 */
namespace DorvaTor.ModelSTD.PRZEWOZNIK.JAS.ENUMS
{
    public enum FormatEtykietyJasEnum
    {
        Pdf,
        PdfLabel,
        PdfLabelZebra
    }
}
