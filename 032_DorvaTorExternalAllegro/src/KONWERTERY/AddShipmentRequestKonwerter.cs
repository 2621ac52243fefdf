/*
 * Builds the outgoing shipment request from a local shipment description. The carrier enum becomes
 * carrierId through GetOpisAlboWartosc, the other-carrier name and waybill number are copied, and
 * every order identifier is wrapped in an OrderIdentifier.
 */
using DorvaTor.Model.ALLEGRO.MODEL;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.External.Allegro.REST.MODEL;
using System.Linq;

namespace DorvaTor.External.Allegro.KONWERTERY
{
    public static class AddShipmentRequestKonwerter
    {
        /// <summary>
        /// Utworzy obiekt allegro służący do przesyłania przesyłek.
        /// </summary>
        /// <param name="infoOprzesylce">Obiekt zawierający informacje o nowej paczce.</param>
        public static DorvaTor.External.Allegro.REST.MODEL.AddShipmentRequest Konwertuj(InfoOPrzesylceAllegroRest infoOprzesylce)
        {
            return new AddShipmentRequest
            {
                carrierId = infoOprzesylce.Operator.GetOpisAlboWartosc(),
                carrierName = infoOprzesylce.NazwaInnegoOperatora,
                waybill = infoOprzesylce.Numer,
                lineItems = infoOprzesylce.IdentyfikatoryZamowien.Select(x => new OrderIdentifier(x)).ToArray()
            };
        }
    }
}
