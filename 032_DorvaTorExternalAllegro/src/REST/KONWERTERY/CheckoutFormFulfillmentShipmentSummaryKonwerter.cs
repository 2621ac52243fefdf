using System;

using DorvaTor.External.Allegro.REST.MODEL;
using DorvaTor.Model.ALLEGRO.MODEL;

namespace DorvaTor.External.Allegro.REST.KONWERTERY
{
    /// <summary>
    /// Converts between the marketplace's line-items-sent value and StatusWysylkiEnum in both
    /// directions.
    /// </summary>
    public static class CheckoutFormFulfillmentShipmentSummaryKonwerter
    {
        public static StatusWysylkiEnum Konwertuj(CheckoutFormFulfillmentShipmentSummary fodStatusShipmentSummary)
        {
            if (fodStatusShipmentSummary == null)
            {
                // Missing summary maps to BrakInfomacji. That value has no reverse mapping, so
                // converting it back throws.
                return StatusWysylkiEnum.BrakInfomacji;
            }

            switch (fodStatusShipmentSummary.lineItemsSent)
            {
                case CheckoutFormFulfillmentShipmentSummaryLineItemsSent.NONE:
                    return StatusWysylkiEnum.NieWyslano;
                case CheckoutFormFulfillmentShipmentSummaryLineItemsSent.SOME:
                    return StatusWysylkiEnum.WyslanoCzesc;
                case CheckoutFormFulfillmentShipmentSummaryLineItemsSent.ALL:
                    return StatusWysylkiEnum.WyslanoWszystko;
                // Any value outside NONE, SOME and ALL stops the conversion with an exception
                // instead of guessing.
                default:
                    throw new InvalidOperationException(
                        $"Nie można rozpoznać statusu wysyłki zamówienia o wartości: {fodStatusShipmentSummary.lineItemsSent}");
            }
        }

        /// <summary>
        /// Reverse mapping. Only NieWyslano, WyslanoCzesc and WyslanoWszystko are accepted;
        /// anything else throws.
        /// </summary>
        public static CheckoutFormFulfillmentShipmentSummaryLineItemsSent Konwertuj(StatusWysylkiEnum status)
        {
            switch (status)
            {
                case StatusWysylkiEnum.NieWyslano:
                    return CheckoutFormFulfillmentShipmentSummaryLineItemsSent.NONE;
                case StatusWysylkiEnum.WyslanoCzesc:
                    return CheckoutFormFulfillmentShipmentSummaryLineItemsSent.SOME;
                case StatusWysylkiEnum.WyslanoWszystko:
                    return CheckoutFormFulfillmentShipmentSummaryLineItemsSent.ALL;
                default:
                    throw new InvalidOperationException($"Nie można rozpoznać statusu wysyłki zamówienia o wartości: {status}");
            }
        }
    }
}
