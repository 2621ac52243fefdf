/*
 * Cash-on-delivery return forms Przekaz = 1 and Przelew = 2; an unset value of 0 names neither.
 */
namespace DorvaTor.Model.PRZEWOZNIK.FEDEX.ENUMS
{
    public enum FormaZwrotuPobrania
    {
        Przekaz = 1,
        Przelew = 2
    }
}
