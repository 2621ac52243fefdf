
/*
 * Members are named after SQL Server column types; @int escapes the int keyword.
 */
namespace DorvaTor.Model.SubiektNexo.ENUMS
{
    public enum TypPolaNexo
    {
        nvarchar,
        datetime2,
        @int
    }
}
