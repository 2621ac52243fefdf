/*
 * Values 1 and 2; the default 0 matches no member.
 */
namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS
{
    public enum SposobZwrotuType
    {
        LADOWO_MORSKA = 1,
        LOTNICZA
    }
}
