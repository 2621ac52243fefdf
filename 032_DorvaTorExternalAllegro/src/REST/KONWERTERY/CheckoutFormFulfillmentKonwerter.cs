/*
 * Builds a StatusZamowienia from an order's fulfillment data by delegating the status and the
 * shipment summary to their own converters. Unlike the other converters, a null input gives an
 * empty StatusZamowienia rather than null.
 */
using DorvaTor.External.Allegro.REST.MODEL;
using DorvaTor.Model.ALLEGRO.MODEL;

namespace DorvaTor.External.Allegro.REST.KONWERTERY
{
    public static class CheckoutFormFulfillmentKonwerter
    {
        public static StatusZamowienia Konwertuj(CheckoutFormFulfillment fodStatus)
        {
            if (fodStatus == null)
            {
                return new StatusZamowienia();
            }

            return new StatusZamowienia
                {
                    Status = CheckoutFormFulfillmentStatusKonwerter.Konwartuj(fodStatus.status),
                    StatusWysylki = CheckoutFormFulfillmentShipmentSummaryKonwerter.Konwertuj(fodStatus.shipmentSummary)
                };
        }
    }
}
