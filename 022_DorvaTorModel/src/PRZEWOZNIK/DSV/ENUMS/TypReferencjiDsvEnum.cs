/*
 * Reference kinds from invoicing to OTHER, numbered 1 to 5.
 */
namespace DorvaTor.Model.PRZEWOZNIK.DSV.ENUMS
{
    public enum TypReferencjiDsvEnum
    {
        INVOICING_REFERENCE = 1,
        ORDER_NUMBER = 2,
        SHIPPER_REFERENCE = 3,
        CONSIGNEE_REFERENCE = 4,
        OTHER = 5
    }
}
