/*
 * Payment types; CheckoutFormPaymentTypeKonwerter maps all three to TypPlatnosciAllegro.
 */
namespace DorvaTor.External.Allegro.REST.MODEL
{
    public enum CheckoutFormPaymentType
    {
        CASH_ON_DELIVERY,
        WIRE_TRANSFER,
        ONLINE
    }
}
