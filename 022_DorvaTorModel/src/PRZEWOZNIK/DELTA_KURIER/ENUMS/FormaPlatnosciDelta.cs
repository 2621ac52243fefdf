/*
 * Payment form, transfer = 1 or cash = 2; no member is 0, so a default value matches neither.
 */
namespace DorvaTor.Model.PRZEWOZNIK.DELTA_KURIER.ENUMS
{
    public enum FormaPlatnosciDelta
    {
        Przelew = 1,
        Gotowka = 2
    }
}
