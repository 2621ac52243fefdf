using DorvaTor.Model.ALLEGRO.ENUMS;
using DorvaTor.External.Allegro.REST.MODEL;
using System;

namespace DorvaTor.External.Allegro.REST.KONWERTERY
{
    public class CheckoutFormPaymentTypeKonwerter
    {
        /// <summary>
        /// Maps the payment type. Cash on delivery and wire transfer get renamed targets; an
        /// unmapped value throws.
        /// </summary>
        public static TypPlatnosciAllegro Konwertuj(MODEL.CheckoutFormPaymentType type)
        {
            switch (type)
            {
                case CheckoutFormPaymentType.ONLINE:
                    return TypPlatnosciAllegro.ONLINE;
                case CheckoutFormPaymentType.CASH_ON_DELIVERY:
                    return TypPlatnosciAllegro.PRZY_DOSTAWIE;
                case CheckoutFormPaymentType.WIRE_TRANSFER:
                    return TypPlatnosciAllegro.PRZELEW;
                default:
                    throw new NotImplementedException($"Brak konwersji typu płatności: {type}");
            }
        }
    }
}
