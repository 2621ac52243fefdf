/*
 * Discount kinds of a checkout form, named as in the REST data.
 */
namespace DorvaTor.External.Allegro.REST.MODEL
{
    public enum CheckoutFormDiscountType
    {
        COUPON,
        BUNDLE,
        MULTIPACK,
        CROSSMULTIPACK
    }
}
