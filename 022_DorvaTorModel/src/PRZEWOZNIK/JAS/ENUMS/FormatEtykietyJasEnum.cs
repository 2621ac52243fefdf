/*
 * JAS label formats Pdf, PdfLabel and PdfLabelZebra with values 0 to 2.
 */
using DorvaTor.ModelSTD.COMON;

namespace DorvaTor.Model.PRZEWOZNIK.JAS.ENUMS
{
    public enum FormatEtykietyJasEnum
    {
        Pdf = 0, PdfLabel=1, PdfLabelZebra=2
    }
}
