/*
 * Payment forms start at 1, so a zero value matches no member.
 */
namespace DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX.ENUMS
{
    public enum FormaPlatnosci
    {
        Gotowka = 1,
        Przelew = 2
    }
}
