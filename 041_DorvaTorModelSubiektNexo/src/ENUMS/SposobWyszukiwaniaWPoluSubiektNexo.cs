/*
 * Two ways of matching a field value: equality or containment.
 */
namespace DorvaTor.Model.SubiektNexo.ENUMS
{
    public enum SposobWyszukiwaniaWPoluSubiektNexo
    {
        RownaSie,

        Zawiera
    }
}
