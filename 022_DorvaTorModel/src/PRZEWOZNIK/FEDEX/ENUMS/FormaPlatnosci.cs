/*
 * FedEx payment forms with explicit values 1 and 2, so the default 0 matches no member.
 */
namespace DorvaTor.Model.PRZEWOZNIK.FEDEX.ENUMS
{
    public enum FormaPlatnosci
    {
        Gotowka = 1,
        Przelew = 2
    }
}
