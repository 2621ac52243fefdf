/*
 * Maps the REST order event type to TypZdarzeniaAllegroRest, and each of the five OrderEventType
 * members has a case. For example, FULFILLMENT_STATUS_CHANGED becomes StatusZmieniony and
 * BUYER_CANCELLED becomes KupujacyAnulowal.
 */
using DorvaTor.Model.ALLEGRO.ENUMS;
using DorvaTor.External.Allegro.REST.MODEL;
using System;

namespace DorvaTor.External.Allegro.REST.KONWERTERY
{
    public class OrderEventTypeKonwerter
    {
        public static TypZdarzeniaAllegroRest Konwertuj(OrderEventType status)
        {
            switch (status)
            {
                case OrderEventType.BOUGHT:
                    return TypZdarzeniaAllegroRest.Zakup;
                case OrderEventType.FILLED_IN:
                    return TypZdarzeniaAllegroRest.WypelnionoFormularz;
                case OrderEventType.READY_FOR_PROCESSING:
                    return TypZdarzeniaAllegroRest.GotoweDoRealizacji;
                case OrderEventType.FULFILLMENT_STATUS_CHANGED:
                    return TypZdarzeniaAllegroRest.StatusZmieniony;
                case OrderEventType.BUYER_CANCELLED:
                    return TypZdarzeniaAllegroRest.KupujacyAnulowal;
                // Only a value outside the declared members, such as an integer cast to the enum,
                // lands here; it throws InvalidOperationException, which also aborts
                // OrderEventKonwerter.
                default:
                    throw new InvalidOperationException($"Brak sposobu konwersji statusu zdarzenia: {status}");
            }
        }
    }
}
