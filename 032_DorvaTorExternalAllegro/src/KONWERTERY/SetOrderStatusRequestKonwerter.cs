/*
 * Builds the order status update request: the local order status is mapped to a REST fulfillment
 * status and sent as its enum name text, and a shipment summary is attached only when a shipping
 * status is given.
 */
using DorvaTor.Model.ALLEGRO.MODEL;
using DorvaTor.External.Allegro.REST.KONWERTERY;
using DorvaTor.External.Allegro.REST.MODEL;
using DorvaTor.ModelSTD.ROZSZEZENIA;

namespace DorvaTor.External.Allegro.KONWERTERY
{
    public class SetOrderStatusRequestKonwerter
    {
        public static OrderStatusRequest Konwertuj(StatusZamowieniaEnum statusZamowienia, StatusWysylkiEnum statusWysylki)
        {
            OrderStatusRequest wynik = new OrderStatusRequest();
            wynik.status = CheckoutFormFulfillmentStatusKonwerter.Konwertuj(statusZamowienia).ToString();
            // With StatusWysylkiEnum.Brak the shipmentSummary is not assigned, so the request
            // carries whatever a new OrderStatusRequest holds there.
            if (statusWysylki != StatusWysylkiEnum.Brak)
            {
                wynik.shipmentSummary = new CheckoutFormFulfillmentShipmentSummary();
                wynik.shipmentSummary.lineItemsSent = CheckoutFormFulfillmentShipmentSummaryKonwerter.Konwertuj(statusWysylki);
            }
            return wynik;
        }
    }
}
