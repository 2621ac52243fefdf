/*
 * Payment forms numbered from 1, so zero names no member.
 */
namespace DorvaTor.Model.PRZEWOZNIK.TBA.ENUMS
{
    public enum FormaPlatnosciTba
    {
        Gotowka = 1,
        Przelew = 2
    }
}
