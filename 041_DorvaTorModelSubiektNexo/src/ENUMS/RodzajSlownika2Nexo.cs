/*
 * Four dictionary kinds; Brak is the zero and default value.
 */
namespace DorvaTor.Model.SubiektNexo.ENUMS
{
    public enum RodzajSlownika2Nexo
    {
        Brak,
        Wlasny,
        Systemowy,
        Sql
    }
}
