/*
 * A single label format; PDF is 0 and so always the default.
 */
namespace DorvaTor.ModelSTD.PRZEWOZNIK.INPOST.ENUMS
{
    public enum FormatEtykietyInPost
    {
        PDF
    }
}
