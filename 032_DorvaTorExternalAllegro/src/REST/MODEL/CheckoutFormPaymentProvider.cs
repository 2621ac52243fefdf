/*
 * Payment providers; incoming provider text is matched against these names.
 */
namespace DorvaTor.External.Allegro.REST.MODEL
{
    public enum CheckoutFormPaymentProvider
    {
        P24,
        PAYU
    }
}
