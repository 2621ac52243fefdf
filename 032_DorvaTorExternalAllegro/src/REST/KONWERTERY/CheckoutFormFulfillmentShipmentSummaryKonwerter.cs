/*
 * Converts between Allegro's line-items-sent value (NONE, SOME, ALL) and StatusWysylkiEnum in both
 * directions, throwing InvalidOperationException for anything else.
 */
using System;

using DorvaTor.External.Allegro.REST.MODEL;
using DorvaTor.Model.ALLEGRO.MODEL;

namespace DorvaTor.External.Allegro.REST.KONWERTERY
{
    public static class CheckoutFormFulfillmentShipmentSummaryKonwerter
    {
        public static StatusWysylkiEnum Konwertuj(CheckoutFormFulfillmentShipmentSummary fodStatusShipmentSummary)
        {
            // A missing summary maps to Brak instead of throwing, so orders without shipment data
            // still convert.
            if (fodStatusShipmentSummary == null)
            {
                return StatusWysylkiEnum.Brak;
            }

            switch (fodStatusShipmentSummary.lineItemsSent)
            {
                case CheckoutFormFulfillmentShipmentSummaryLineItemsSent.NONE:
                    return StatusWysylkiEnum.Zaden;
                case CheckoutFormFulfillmentShipmentSummaryLineItemsSent.SOME:
                    return StatusWysylkiEnum.Kilka;
                case CheckoutFormFulfillmentShipmentSummaryLineItemsSent.ALL:
                    return StatusWysylkiEnum.Wszystkie;
                // Any value outside NONE, SOME and ALL, such as a number cast to the enum, ends up
                // here.
                default:
                    throw new InvalidOperationException(
                        $"Nie można rozpoznać statusu wysyłki zamówienia o wartości: {fodStatusShipmentSummary.lineItemsSent}");
            }
        }

        /// <summary>
        /// This direction has no case for Brak, so passing Brak throws. The mapping therefore does
        /// not round-trip for orders whose summary was null.
        /// </summary>
        public static CheckoutFormFulfillmentShipmentSummaryLineItemsSent Konwertuj(StatusWysylkiEnum status)
        {
            switch (status)
            {
                case StatusWysylkiEnum.Zaden:
                    return CheckoutFormFulfillmentShipmentSummaryLineItemsSent.NONE;
                case StatusWysylkiEnum.Kilka:
                    return CheckoutFormFulfillmentShipmentSummaryLineItemsSent.SOME;
                case StatusWysylkiEnum.Wszystkie:
                    return CheckoutFormFulfillmentShipmentSummaryLineItemsSent.ALL;
                default:
                    throw new InvalidOperationException($"Nie można rozpoznać statusu wysyłki zamówienia o wartości: {status}");
            }
        }
    }
}
