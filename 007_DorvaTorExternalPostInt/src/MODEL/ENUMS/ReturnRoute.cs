/*
 * Return routes whose member names are sent as the ReturnRoute text.
 */
namespace DorvaTor.External.PostInt.MODEL.ENUMS
{
    public enum ReturnRoute
    {
        Reimport,
        Internal
    }
}
