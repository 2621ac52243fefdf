/*
 * Print formats; List is 0, so an unset value means List.
 */
namespace DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX.ENUMS
{
    public enum FormatWydruku
    {
        List = 0,
        Etykieta
    }
}
