/*
 * Parameter kinds numbered from 1, with no zero member.
 */
namespace DorvaTor.Model.COMON.ENUMS
{
    public enum RodzajParametru
    {
        TaskCentreId = 1,
        TaskCentreSerwer = 2
    }
}
