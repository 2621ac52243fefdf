/*
 * Its only member is 1, so the default value 0 is unnamed.
 */
namespace DorvaTor.Model.PRZEWOZNIK.OMNISELL.ENUMS
{
    public enum DostawcaOmnisell
    {
        DHL = 1
    }
}
