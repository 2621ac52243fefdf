/*
 * Modes a window opens in: new record, read-only preview, or edit.
 */
namespace DorvaTor.View.COMMON
{
    public enum TrybOkna
    {
        Nowy,
        Podglad, 
        Edycja
    }
}
