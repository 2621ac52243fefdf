/*
 * Label size, A6 or Normal; A6 is 0 and so the default.
 */
namespace DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS
{
    public enum FormatEtykietyShipXEnum
    {
        A6,
        Normal
    }
}
