/*
 * Database server kinds; MsSql at 0 is the default of an unset value.
 */
namespace DorvaTor.Model.COMON.ENUMS
{
    public enum RodzajSerwera
    {
        MsSql = 0,
        MySql = 1,
        SQLite = 2,
        Firebird = 3,
        Oracle = 4
    }
}
