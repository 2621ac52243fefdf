/*
 * Maps the REST payment type to TypPlatnosciAllegro: ONLINE to Online, CASH_ON_DELIVERY to
 * ZaPobraniem, and WIRE_TRANSFER to PrzelewBankowey.
 */
using DorvaTor.Model.ALLEGRO.ENUMS;
using DorvaTor.External.Allegro.REST.MODEL;
using System;

namespace DorvaTor.External.Allegro.REST.KONWERTERY
{
    public class CheckoutFormPaymentTypeKonwerter
    {
        public static TypPlatnosciAllegro Konwertuj(MODEL.CheckoutFormPaymentType type)
        {
            switch (type)
            {
                case CheckoutFormPaymentType.ONLINE:
                    return TypPlatnosciAllegro.Online;
                case CheckoutFormPaymentType.CASH_ON_DELIVERY:
                    return TypPlatnosciAllegro.ZaPobraniem;
                case CheckoutFormPaymentType.WIRE_TRANSFER:
                    return TypPlatnosciAllegro.PrzelewBankowey;
                // Reached only by a value outside the three declared members, for example an
                // integer cast to the enum, and throws NotImplementedException.
                default:
                    throw new NotImplementedException($"Brak konwersji typu płatności: {type}");
            }
        }
    }
}
