/*
 * One label format, PDF, which is 0 and the default.
 */
namespace DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE.ENUMS
{
    public enum FormatEtykietyPatron
    {
        PDF
    }
}
