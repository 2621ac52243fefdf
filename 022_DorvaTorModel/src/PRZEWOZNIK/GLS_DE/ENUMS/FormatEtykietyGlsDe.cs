/*
 * Label file type, PDF or PNG; PDF is 0 and the default.
 */
namespace DorvaTor.Model.PRZEWOZNIK.GLS_DE.ENUMS
{
    public enum FormatEtykietyGlsDe
    {
        PDF,
        PNG
    }
}
