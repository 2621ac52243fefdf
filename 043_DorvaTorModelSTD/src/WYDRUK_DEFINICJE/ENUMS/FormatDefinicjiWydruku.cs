/*
 * Print definition format with a single member at 1, so the default 0 is unnamed.
 */
namespace DorvaTor.ModelSTD.WYDRUK_DEFINICJE.ENUMS
{
    public enum FormatDefinicjiWydruku
    {
        PlikRRepx = 1
    }
}
