/*
 * Table kinds 0 to 5; Subiekt at 0 is the unset default.
 */
namespace DorvaTor.Model.COMON.ENUMS
{
    public enum RodzajTabeli
    {
        Subiekt = 0,
        Sello = 1,
        SelloLW = 2,
        WfMagHandlowe = 3,
        ListyDoWydania = 4,
        HistoriaNadan = 5
    }
}
