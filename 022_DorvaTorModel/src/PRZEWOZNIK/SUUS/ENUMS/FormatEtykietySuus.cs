/*
 * Printout kinds: label, A6 label, shipping order and loading list.
 */
namespace DorvaTor.Model.PRZEWOZNIK.SUUS.ENUMS
{
    public enum FormatEtykietySuus
    {
        label,
        labelA6,
        shippingOrder,
        loadingList
    }
}
