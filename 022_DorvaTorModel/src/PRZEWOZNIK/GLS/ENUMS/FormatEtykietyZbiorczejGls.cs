/*
 * Same names as FormatEtykietyGls members 6 and 7, but valued 0 and 1.
 */
namespace DorvaTor.Model.PRZEWOZNIK.GLS.ENUMS
{
    public enum FormatEtykietyZbiorczejGls
    {
        four_labels_on_a4_pdf,
        four_labels_on_a4_right_pdf
    }
}
